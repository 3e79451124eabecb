/*
 * Once a second, unless loading or the player is hidden, checks three hazards and lowers health
 * through Subsistion: by 2 once the breath timer has run out while drownEffect is active, by 2
 * while smotherEffect is active, and by 8 when the block under the feet has id 29.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageChecks : MonoBehaviour
{
    float timer = 1f;
    public float drownTimer = 20f;

    public GameObject drownEffect;
    public GameObject bubbleDisplay;
    public Slider bubbleSlider;
    public GameObject smotherEffect;

    public void Update()
    {

        if(Config.Runtime.Values.Loading || Config.Runtime.Values.HidePlayer)
            return;

        // Runs down every frame, while the checks below run only once a second; DrownCheck sets it
        // back to 20 whenever drownEffect is off.
        drownTimer -= Time.deltaTime;

        timer -= Time.deltaTime;
        if(timer <= 0)
            timer = 1f;
        else
            return;

        DrownCheck();
        SufficateCheck();
        LavaCheck();
    }

    void DrownCheck()
    {
        if(drownEffect.activeSelf)
        {
            bubbleDisplay.SetActive(true);
                // Dividing and multiplying by 20 cancel out, so the slider shows drownTimer
                // clamped to 0..20; 12.5 seconds left shows 12.5.
                bubbleSlider.value = Mathf.Clamp(drownTimer / 20f * 20f, 0, 20f);
            if(drownTimer <= 0)
            {
                Subsistion.DecreaseHealth(2);
            }
        }
        else
        {
            bubbleDisplay.SetActive(false);
            drownTimer = 20f;
        }
    }

    void SufficateCheck()
    {
        if(smotherEffect.activeSelf)
        {
            Subsistion.DecreaseHealth(2);
        }
    }

    void LavaCheck()
    {
        // The block index is the rounded position with the floating-origin offset removed, taken
        // half a unit below the feet.
        if(Qublock.Core.World.data[Mathf.RoundToInt(transform.position.x) - Qublock.FloatingOrigin.Origin.worldX, Mathf.RoundToInt(transform.position.y - 0.5f) - Qublock.FloatingOrigin.Origin.worldY, Mathf.RoundToInt(transform.position.z) - Qublock.FloatingOrigin.Origin.worldZ] == 29)
        {
            Subsistion.DecreaseHealth(8);
        }
    }
}
