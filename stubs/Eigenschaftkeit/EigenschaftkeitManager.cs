// Player-model renderer stand-in: builds a plain model (a body holding a head) instead of a skin.
using UnityEngine;

namespace EigenschaftkeitClient
{
    public static class EigenschaftkeitManager
    {
        public static void HandleRender(string renderData, EigenschaftkeitRenderController controller)
        {
            Transform root = controller.transform;
            if (root.childCount > 0)
            {
                GameObject old = root.GetChild(0).gameObject;
                old.transform.parent = null;
                Object.Destroy(old);
            }
            GameObject model = new GameObject("model");
            model.transform.parent = root;
            model.transform.position = root.position;
            GameObject head = new GameObject("head");
            head.transform.parent = model.transform;
            head.transform.position = root.position + new Vector3(0, 0.75f, 0);
            controller.renderCount++;
        }
    }
}
