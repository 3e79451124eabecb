// Player-model renderer stand-in: the object that holds a player's model.
using UnityEngine;

namespace EigenschaftkeitClient
{
    public class EigenschaftkeitRenderController : MonoBehaviour
    {
        public int renderCount;
    }
}
