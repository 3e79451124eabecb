// Replacement of the Drifture library: EntityBehaviour, the base of a networked entity's script (global namespace).
using Qublock.Core;
using UnityEngine;

/// <summary>
/// The hooks that Drifture calls. OnAwake, UnlocalTick, OnMetaDataSet, OnInteractShow, OnAttackShow
/// and OnDespawnShow run on every client; OnSpawn, Tick, SmotherTick (once a second while inside a
/// solid block), OnAttack and MetaDataRequest on the client that controls the entity.
/// </summary>
public class EntityBehaviour : MonoBehaviour
{
    public int entityId;
    public Transform head;

    public bool InWater()
    {
        return BlockHere() == 3;
    }

    public bool InLava()
    {
        return BlockHere() == 29;
    }

    ushort BlockHere()
    {
        Vector3 p = Qublock.FloatingOrigin.Origin.UnityToOffset(transform.position);
        return World.data[Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), Mathf.RoundToInt(p.z)];
    }

    public virtual void OnAwake() { }
    public virtual void OnSpawn() { }
    public virtual void Tick() { }
    public virtual void UnlocalTick() { }
    public virtual void SmotherTick() { }

    /// <summary>
    /// The entity's state for a client that spawns it later; OnMetaDataSet reads it.
    /// </summary>
    public virtual byte[] MetaDataRequest()
    {
        return new byte[0];
    }

    public virtual void OnMetaDataSet(byte[] data) { }
    public virtual void OnInteractShow(object sender) { }
    public virtual void OnAttack(int damage, object sender) { }
    public virtual void OnAttackShow(int damage, object sender) { }
    public virtual void OnDespawnShow() { }
}
