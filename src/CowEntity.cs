/*
 * Drives a wandering animal that rolls a random action every one to five seconds and performs it
 * on each Tick. It switches to a faster set of running moves after it takes damage. GetNewAction
 * sets action, subAction, the timer and the nearest player, and DoAction or DoFastAction reads
 * them each frame. The hurt flag is set in CheckDeath and cleared on a later roll whose subAction
 * is 0. Attacks and smothering both lower HP through CheckDeath, which removes the entity and
 * drops one to three raw beef items once HP reaches 0.
 */
using UnityEngine;

public class CowEntity : EntityBehaviour {

    CreatureVoiceController voiceController;

    Rigidbody rigidBody;

    float timer;

    /// <summary>
    /// Rolled 0 to 4; 0 takes the default branch of each switch.
    /// </summary>
    int action;
    /// <summary>
    /// Rolled 0 or 1; 0 allows the turn toward the player in actions 3 and 4 and clears hurt.
    /// </summary>
    int subAction;

    Transform closestPlayer;

    public int HP = 10;

    public float moveSpeed;
    public float turnSpeed;
    public float jumpPower;

    /// <summary>
    /// Set by every CheckDeath call, so any damage makes Tick use DoFastAction until a roll with
    /// subAction 0, on average after two rolls.
    /// </summary>
    bool hurt;

    public override void OnSpawn() {
        voiceController = GetComponent<CreatureVoiceController>();
        rigidBody = GetComponent<Rigidbody>();
    }

    public override void Tick() {
        // The roll happens before the action runs, so a newly rolled action is already used in the
        // frame the timer expires.
        timer -= Time.deltaTime;
        if (timer < 0) {
            GetNewAction();
        }

        // Actions
        if (hurt) {
            DoFastAction();
        } else {
            DoAction();
        }

        // Height control
        if (InWater()) {
            // Upward lift while in water, scaled by frame time: with jumpPower 500 this is 200 per
            // second, weaker than the full 500 used for a hop.
            rigidBody.AddForce(0f, (jumpPower / 2.5f) * Time.deltaTime, 0f);
        }

        // Velocity check
        if (rigidBody.velocity.magnitude > 6f) {
            // Caps speed at 6 but keeps the direction; for example (8, 0, 6), magnitude 10,
            // becomes (4.8, 0, 3.6). This also limits the knockback added in OnAttack.
            rigidBody.velocity = Vector3.ClampMagnitude(rigidBody.velocity, 6f);
        }
    }
    /// <summary>
    /// Each smother tick lifts the animal one unit, takes 1 HP and goes through CheckDeath, so it
    /// also starts fleeing.
    /// </summary>
    public override void SmotherTick() {
        transform.Translate(Vector3.up);

        HP--;
        CheckDeath();

        OnInteractShow(0);
    }

    void GetNewAction() {

        action = Random.Range(0, 5);
        subAction = Random.Range(0, 2);
        timer = Random.Range(1f, 5f);

        if (subAction == 0) {
            hurt = false;
        }


        // The nearest player is chosen only here, so until the next roll the animal keeps facing
        // that same Transform even if another player comes closer.
        closestPlayer = PlayerManager.instance.GetClosestPlayer(transform.position, true);

        // Drops any pitch and roll and keeps only the yaw.
        transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
    }

    void DoAction() {
        // Cases 1 and 2 turn in opposite directions, and 3 and 4 are the same turn toward the
        // player.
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
                    // The whole turn happens in one frame: each pass moves 10 percent of the way
                    // to the head rotation, stopping once within 48 degrees or after at most 63
                    // passes.
                    while (Quaternion.Angle(transform.rotation, lookYaw) > 48f) {
                        delay--;
                        if (delay <= 0) {
                            break;
                        }
                        transform.rotation = Quaternion.Lerp(transform.rotation, head.rotation, 0.1f);
                    }
                    // The Lerp target is the full head rotation, which can include pitch, so only
                    // the yaw is kept.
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

    // FAST ACTIONS
    void DoFastAction() {
        // Every case runs at double speed; 1 and 2 turn one way, 3 and 4 the other, and 0 runs
        // straight.
        switch (action) {
            default:
                RunForwards();
                break;
            case 1:
                RunForwards();
                transform.Rotate(Vector3.up, turnSpeed * Time.deltaTime);
                break;
            case 2:
                RunForwards();
                transform.Rotate(Vector3.up, turnSpeed * Time.deltaTime);
                break;
            case 3:
                RunForwards();
                transform.Rotate(Vector3.up, -turnSpeed * Time.deltaTime);
                break;
            case 4:
                RunForwards();
                transform.Rotate(Vector3.up, -turnSpeed * Time.deltaTime);
                break;
        }
    }

    void WalkForwards() {
        transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
        head.eulerAngles = transform.eulerAngles;

        // Hops only when something lies within 0.82 ahead and ground within 0.82 below, so it
        // climbs obstacles but gets no lift while airborne.
        if (Physics.Raycast(new Ray(transform.position, transform.forward), 0.82f) && Physics.Raycast(new Ray(transform.position, -transform.up), 0.82f)) {
            rigidBody.AddForce(0f, jumpPower * Time.deltaTime, 0f);
        }
    }

    void RunForwards() {
        transform.Translate(Vector3.forward * moveSpeed * 2f * Time.deltaTime);
        head.eulerAngles = transform.eulerAngles;

        if (Physics.Raycast(new Ray(transform.position, transform.forward), 0.82f) && Physics.Raycast(new Ray(transform.position, -transform.up), 0.82f)) {
            rigidBody.AddForce(0f, jumpPower * Time.deltaTime, 0f);
        }
    }

    void OnCollisionEnter(Collision c) {
        // Random.Range(0, 8) returns 0 to 7, so about one collision in eight makes a sound.
        if (Random.Range(0, 8) == 0) {
            voiceController.PlayIdleSound();
        }
    }

    public override void OnInteractShow(object sender) {
        voiceController.PlayIdleSound();
    }
    public override void OnAttack(int damage, object sender) {
        rigidBody.AddForce(PlayerManager.instance.GetPlayerDirection((string)sender) * 2048);
        // Knockback above still applies, but a dead animal does not lose HP again or drop its
        // items a second time.
        if (HP <= 0) {
            return;
        }

        HP -= damage;
        CheckDeath();
    }

    void CheckDeath () {
        // Set before the HP check, so every hit, lethal or not, makes the animal flee.
        hurt = true;
        if (HP <= 0) {
            DriftureManager.DeleteEntity.Invoke(entityId);

            // The number of drops is rolled once, 1 to 3.
            for (int i = 0, count = Random.Range(1, 4); i < count; i++) {
                EffectManager.SpawnFloatingItem(transform.position, new Beef_Raw(), new Vector3(0, 4, 0), 0f);
            }

            Particle.Play("ascend", transform.position);
        }
    }

    public override void OnAttackShow(int damage, object sender) {
        voiceController.PlayHurtSound();
        ParticleSpawner.SpawnParticle("damage", transform.position);
    }

}
