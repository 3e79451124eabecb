using UnityEngine;

/// <summary>
/// Walks the player with the Horizontal and Vertical axes. The mouse look is the host's. There is no
/// gravity, because there is no physics.
/// </summary>
public class FirstPersonPlayerController : MonoBehaviour
{
    public CharacterController controller;
    public Camera playerCamera;
    public DamageChecks damageChecks;
    public float speed = 4.3f;
    public bool touchMode;

    public void SetFieldOfView(float fov)
    {
        playerCamera.fieldOfView = fov;
    }

    private void Update()
    {
        Vector3 move = transform.rotation * new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        // A knock-back force pushes the player for a tenth of a second.
        controller.Move(move * speed * Time.deltaTime + Knockback.forceCache * 0.1f);
        Knockback.forceCache = Vector3.zero;

        Vector3 head = Qublock.FloatingOrigin.Origin.UnityToOffset(playerCamera.transform.position);
        ushort id = Qublock.Core.World.data[Mathf.RoundToInt(head.x), Mathf.RoundToInt(head.y), Mathf.RoundToInt(head.z)];
        BlockData block = Qublock.Data.Blocks.Argosy.Get(id);
        damageChecks.drownEffect.SetActive(id == 3);
        damageChecks.smotherEffect.SetActive(block != null && block.Solid);
    }
}
