/*
 * Drives a hostile creature that wanders until a player is within 16 units at an action roll, then
 * runs at that player. Each Tick first performs the rolled action and physics limits. It then runs
 * AttackCheck, which hurts and pushes the local player on contact at most once a second. SunCheck
 * follows, which during the day makes the creature attack itself for 2 damage each second through
 * the entity attack event. Deaths go through CheckDeath, which removes the entity and drops
 * rotting flesh only if no sunlight damage was recorded.
 */
using UnityEngine;

public class ZombieEntity : EntityBehaviour {

    CreatureVoiceController voiceController;

    Rigidbody rigidBody;

    public int HP = 10;

    public int damageStrength;
    /// <summary>
    /// Cooldown in seconds before the next hit on the player; it may go below zero, so the first
    /// contact after a pause hits at once.
    /// </summary>
    float damageDelay;

    float sunDelay;
    /// <summary>
    /// Set by the first sunlight hit and cleared only at death, so a zombie that was ever burned
    /// drops nothing even if a player lands the last hit.
    /// </summary>
    bool sunlightDamageFlag;

    float timer;

    int action;
    int subAction;

    Transform closestPlayer;

    public float moveSpeed;
    public float turnSpeed;
    public float jumpPower;


    /// <summary>
    /// Set only at an action roll, so a chase or wander lasts for the whole 1 to 5 second action.
    /// </summary>
    bool attack;

    public override void OnSpawn() {
        voiceController = GetComponent<CreatureVoiceController>();
        rigidBody = GetComponent<Rigidbody>();
    }

    public override void Tick() {
        timer -= Time.deltaTime;
        if (timer < 0) {
            GetNewAction();
        }

        // Actions
        if (attack) {
            DoAgressiveAction();
        } else {
            DoAction();
        }
        
        // Height control
        if (InWater()) {
            // Water lift is jumpPower divided by 2.5 per second, for example 200 per second for
            // jumpPower 500.
            rigidBody.AddForce(0f, (jumpPower / 2.5f) * Time.deltaTime, 0f);
        }

        // Velocity check
        if (rigidBody.velocity.magnitude > 6f) {
            // Keeps speed at most 6 in any direction, including after the 2048-scaled knockback
            // from OnAttack.
            rigidBody.velocity = Vector3.ClampMagnitude(rigidBody.velocity, 6f);
        }

        // The attack check comes before the sun check; both run every tick after movement.
        AttackCheck();
        SunCheck();
    }

    void AttackCheck () {
        damageDelay -= Time.deltaTime;
        if (damageDelay > 0) {
            return;
        }

        // Contact means the local player is closer than 1 unit.
        if ((transform.position - PlayerRef.transform.position).magnitude < 1f) {
            damageDelay = 1f;

            Subsistion.DecreaseHealth(damageStrength);
            // For forward (1, 0, 0) the push is (4, 8, 0), away and mostly upward.
            Knockback.Apply((transform.forward + new Vector3(0f, 2f, 0f)) * 4f);
        }
    }

    void SunCheck () {
        if (!Config.Runtime.Values.IsDay) {
            return;
        }

        // The cooldown only runs during the day, and whatever is left carries into the next day.
        sunDelay -= Time.deltaTime;
        if (sunDelay > 0) {
            return;
        }
        sunDelay = 1f;

        // Damage goes through the attack event rather than HP directly, so it follows the normal
        // attack path with the sender "entity.self".
        DriftureManager.AttackEntity.Invoke(entityId, 2, "entity.self");
        sunlightDamageFlag = true;
    }

    public override void SmotherTick() {
        // Each smother tick lifts the zombie one unit and takes 1 HP, bypassing OnAttack.
        transform.Translate(Vector3.up);

        HP--;
        CheckDeath();

        OnInteractShow(0);
    }

    void GetNewAction() {

        action = Random.Range(0, 5);
        subAction = Random.Range(0, 2);
        timer = Random.Range(1f, 5f);


        closestPlayer = PlayerManager.instance.GetClosestPlayer(transform.position, true);

        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);

        // Within 16 units of the chosen player the next actions are the chase; the distance is not
        // checked again until the next roll.
        attack = (closestPlayer.position - transform.position).magnitude < 16f;
    }

    void DoAction() {
        switch (action) {
            default:
                WalkForwards();
                break;
            case 1:
                transform.Rotate(Vector3.up, turnSpeed * Time.deltaTime);
                break;
            case 2:
                transform.Rotate(Vector3.up, -turnSpeed * Time.deltaTime);
                break;
            case 3:
                if (subAction == 0) {
                    head.LookAt(closestPlayer);
                    Quaternion lookYaw = Quaternion.Euler(0, head.eulerAngles.y, 0);

                    int delay = 64;
                    // The turn is done in one frame: 10 percent toward the head rotation per pass,
                    // stopping within 48 degrees or after at most 63 passes.
                    while (Quaternion.Angle(transform.rotation, lookYaw) > 48f) {
                        delay--;
                        if (delay <= 0) {
                            break;
                        }
                        transform.rotation = Quaternion.Lerp(transform.rotation, head.rotation, 0.1f);
                    }
                    // Keeps only the yaw, since the head rotation can include pitch.
                    transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
                }
                break;
            case 4:
                if (subAction == 0) {
                    head.LookAt(closestPlayer);
                    Quaternion lookYaw = Quaternion.Euler(0, head.eulerAngles.y, 0);

                    int delay = 64;
                    while (Quaternion.Angle(transform.rotation, lookYaw) > 48f) {
                        delay--;
                        if (delay <= 0) {
                            break;
                        }
                        transform.rotation = Quaternion.Lerp(transform.rotation, head.rotation, 0.1f);
                    }
                    transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
                }
                break;
        }
    }

    /// <summary>
    /// Runs at double speed, then faces the player's yaw so the next frame's run heads toward the
    /// player.
    /// </summary>
    void DoAgressiveAction() {
        RunForwards();
        head.LookAt(closestPlayer);
        transform.eulerAngles = new Vector3(0, head.eulerAngles.y, 0);
    }

    void WalkForwards() {
        transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
        head.eulerAngles = transform.eulerAngles;

        // Rays start 0.5 below the center; a hop needs an obstacle ahead and ground below, each
        // within 0.82.
        if (Physics.Raycast(new Ray(transform.position - new Vector3(0, 0.5f, 0), transform.forward), 0.82f) && Physics.Raycast(new Ray(transform.position - new Vector3 (0, 0.5f, 0), -transform.up), 0.82f)) {
            rigidBody.AddForce(0f, jumpPower * Time.deltaTime, 0f);
        }
    }

    void RunForwards() {
        transform.Translate(Vector3.forward * moveSpeed * 2f * Time.deltaTime);
        head.eulerAngles = transform.eulerAngles;

        if (Physics.Raycast(new Ray(transform.position - new Vector3(0, 0.5f, 0), transform.forward), 0.82f) && Physics.Raycast(new Ray(transform.position - new Vector3(0, 0.5f, 0), -transform.up), 0.82f)) {
            rigidBody.AddForce(0f, jumpPower * Time.deltaTime, 0f);
        }
    }

    void OnCollisionEnter(Collision c) {
        // About one collision in eight plays the idle sound, since Random.Range(0, 8) returns 0 to
        // 7.
        if (Random.Range(0, 8) == 0) {
            voiceController.PlayIdleSound();
        }
    }

    public override void OnInteractShow(object sender) {
        voiceController.PlayIdleSound();
    }

    public override void OnAttack(int damage, object sender) {
        rigidBody.AddForce(PlayerManager.instance.GetPlayerDirection((string)sender)*2048);
        // Knockback still applies to a dead zombie, but it cannot die twice or drop items again.
        if (HP <= 0) {
            return;
        }

        HP -= damage;
        CheckDeath();
    }

    void CheckDeath () {
        if (HP <= 0) {
            DriftureManager.DeleteEntity.Invoke(entityId);
            if (!sunlightDamageFlag) {
                // The number of drops is rolled once, 0 to 2, so there may be no drops at all.
                for (int i = 0, count = Random.Range(0, 3); i < count; i++) {
                    EffectManager.SpawnFloatingItem(transform.position, new RottingFlesh(), new Vector3(0, 4, 0), 0f);
                }
            }

            // Reset after the death so the flag cannot carry into a later death.
            sunlightDamageFlag = false;

            Sound.Play("zombiedeath", transform.position);
            Particle.Play("ascend", transform.position);
        }
    }

    public override void OnAttackShow(int damage, object sender) {
        voiceController.PlayHurtSound();
        ParticleSpawner.SpawnParticle("damage", transform.position);
    }

}
