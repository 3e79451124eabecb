/*
 * Chooses touch or desktop input once at startup. On Android it enables the on-screen movement and
 * action objects and sets the controller's touchMode. Elsewhere it destroys those objects and
 * clears touchMode. The component then destroys itself, so the check runs only once.
 */
using UnityEngine;

public class AndroidInputLoader : MonoBehaviour
{
    // Android Input:
    public GameObject androidInput_Movement;
    public GameObject androidInput_Action;
    public FirstPersonPlayerController controller;
    private void Start()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            androidInput_Movement.SetActive(true);
            androidInput_Action.SetActive(true);
            controller.touchMode = true;
        }
        else
        {
            Destroy(androidInput_Movement);
            Destroy(androidInput_Action);
            controller.touchMode = false;
        }
        Destroy(this);
    }
}
