using System;
using System.Collections.Generic;
using BlitzBit;
using Qublock.Core;
using Qublock.FloatingOrigin;
using UnityEngine;

/// <summary>
/// Joins Drifture to Network with the entity packets of Packet (EntityCreate ... EntityMetaReply):
/// the requests go to the server, which assigns ids, makes the creating client the controller and
/// sends every client what to show. Positions in packets are world (offset) coordinates.
/// </summary>
public static class DriftureInterface
{
    // The positions of controlled entities that moved are sent this often (seconds).
    const float MoveInterval = 0.2f;

    static float moveTimer;
    static float smotherTimer;
    static readonly Dictionary<int, Vector3> sentPositions = new Dictionary<int, Vector3>();
    static readonly Dictionary<int, float> sentYaws = new Dictionary<int, float>();

    static bool IsLocal(string username)
    {
        return username == Config.Runtime.Values.Username;
    }

    /// <summary>
    /// Control changes and the server's requests for the metadata of a controlled entity.
    /// </summary>
    public static void ConfigureSubmanager()
    {
        Network.tcpClient.AddPacket(Packet.EntityControl, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            string controller = p.GetString();
            if (IsLocal(controller)) Drifture.Submanager.Take(id);
            else Drifture.Submanager.Drop(id);
        });

        Network.tcpClient.AddPacket(Packet.EntityMetaRequest, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            string requester = p.GetString();
            EntityBehaviour entity = Drifture.EntityManager.Get(id);
            if (entity == null)
            {
                return;
            }
            BlitPacket reply = new BlitPacket();
            reply.Append(id);
            reply.Append(requester);
            reply.Append(entity.MetaDataRequest() ?? new byte[0]);
            Network.tcpClient.Send(Packet.EntityMetaReply, reply.ToArray());
        });
    }

    /// <summary>
    /// Sets DriftureManager's requests to send to the server.
    /// </summary>
    public static void ConfigureDriftureManager()
    {
        DriftureManager.CreateEntity = (type, position, metaData) => {
            BlitPacket p = new BlitPacket();
            p.Append(type);
            p.Append(position.x);
            p.Append(position.y);
            p.Append(position.z);
            p.Append(metaData ?? new byte[0]);
            Network.tcpClient.Send(Packet.EntityCreate, p.ToArray());
        };

        DriftureManager.DeleteEntity = id => {
            BlitPacket p = new BlitPacket();
            p.Append(id);
            Network.tcpClient.Send(Packet.EntityDelete, p.ToArray());
        };

        DriftureManager.AttackEntity = (id, damage, attacker) => {
            BlitPacket p = new BlitPacket();
            p.Append(id);
            p.Append(damage);
            p.Append(attacker);
            Network.tcpClient.Send(Packet.EntityAttack, p.ToArray());
        };

        DriftureManager.InteractEntity = (id, sender) => {
            BlitPacket p = new BlitPacket();
            p.Append(id);
            p.Append(sender);
            Network.tcpClient.Send(Packet.EntityInteract, p.ToArray());
        };
    }

    /// <summary>
    /// Applies what the server sends about entities: spawns, despawns, attacks, interactions and
    /// the moves of entities that another client controls.
    /// </summary>
    public static void ConfigureEntityManager()
    {
        Network.tcpClient.AddPacket(Packet.EntitySpawn, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            int type = p.GetInt32();
            Vector3 position = new Vector3(p.GetSingle(), p.GetSingle(), p.GetSingle());
            byte[] metaData = p.GetByteArray();
            string controller = p.GetString();
            if (IsLocal(controller))
            {
                Drifture.Submanager.Take(id);
            }
            if (Drifture.EntityManager.Spawn(id, type, Origin.OffsetToUnity(position), metaData) == null)
            {
                Drifture.Submanager.Drop(id);
            }
        });

        Network.tcpClient.AddPacket(Packet.EntityDespawn, e => {
            int id = new BlitPacket(e).GetInt32();
            sentPositions.Remove(id);
            sentYaws.Remove(id);
            Drifture.EntityManager.Despawn(id);
        });

        Network.tcpClient.AddPacket(Packet.EntityAttacked, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            int damage = p.GetInt32();
            string attacker = p.GetString();
            EntityBehaviour entity = Drifture.EntityManager.Get(id);
            if (entity == null)
            {
                return;
            }
            entity.OnAttackShow(damage, attacker);
            if (Drifture.Submanager.Controls(id))
            {
                entity.OnAttack(damage, attacker);
            }
        });

        Network.tcpClient.AddPacket(Packet.EntityInteracted, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            string sender = p.GetString();
            EntityBehaviour entity = Drifture.EntityManager.Get(id);
            if (entity != null)
            {
                entity.OnInteractShow(sender);
            }
        });

        Network.tcpClient.AddPacket(Packet.EntityMoved, e => {
            BlitPacket p = new BlitPacket(e);
            int id = p.GetInt32();
            Vector3 position = new Vector3(p.GetSingle(), p.GetSingle(), p.GetSingle());
            float yaw = p.GetSingle();
            EntityBehaviour entity = Drifture.EntityManager.Get(id);
            if (entity == null || Drifture.Submanager.Controls(id))
            {
                return;
            }
            entity.transform.position = Origin.OffsetToUnity(position);
            Vector3 angles = entity.transform.eulerAngles;
            entity.transform.eulerAngles = new Vector3(angles.x, yaw, angles.z);
        });
    }

    /// <summary>
    /// Called every frame: Tick on the controlled entities, UnlocalTick on all, SmotherTick once a
    /// second on the controlled ones inside a solid block, and a few times a second the positions of
    /// the controlled entities that moved.
    /// </summary>
    public static void Simulate()
    {
        smotherTimer += Time.deltaTime;
        bool smother = smotherTimer >= 1f;
        if (smother)
        {
            smotherTimer = 0f;
        }

        moveTimer += Time.deltaTime;
        bool sendMoves = moveTimer >= MoveInterval;
        if (sendMoves)
        {
            moveTimer = 0f;
        }

        // A copy, so an entity that a hook destroys or spawns does not break the loop.
        foreach (EntityBehaviour entity in new List<EntityBehaviour>(Drifture.EntityManager.entities.Values))
        {
            if (entity == null)
            {
                continue;
            }
            // One failing entity does not stop the others.
            try
            {
                bool controlled = Drifture.Submanager.Controls(entity.entityId);
                if (controlled)
                {
                    entity.Tick();
                }
                entity.UnlocalTick();
                if (controlled && smother && InSolidBlock(entity))
                {
                    entity.SmotherTick();
                }
                if (controlled && sendMoves)
                {
                    SendPosition(entity);
                }
            }
            catch (Exception ex)
            {
                Debug.LogWarning("Drifture: entity " + entity.entityId + " failed: " + ex);
            }
        }
    }

    static bool InSolidBlock(EntityBehaviour entity)
    {
        Vector3 position = Origin.UnityToOffset(entity.transform.position);
        BlockData block = Qublock.Data.Blocks.Argosy.Get(World.data[Mathf.RoundToInt(position.x), Mathf.RoundToInt(position.y), Mathf.RoundToInt(position.z)]);
        return block != null && block.Solid;
    }

    static void SendPosition(EntityBehaviour entity)
    {
        int id = entity.entityId;
        Vector3 position = Origin.UnityToOffset(entity.transform.position);
        float yaw = entity.transform.eulerAngles.y;
        Vector3 lastPosition;
        float lastYaw;
        if (sentPositions.TryGetValue(id, out lastPosition) && sentYaws.TryGetValue(id, out lastYaw) && lastPosition == position && lastYaw == yaw)
        {
            return;
        }
        sentPositions[id] = position;
        sentYaws[id] = yaw;

        BlitPacket p = new BlitPacket();
        p.Append(id);
        p.Append(position.x);
        p.Append(position.y);
        p.Append(position.z);
        p.Append(yaw);
        Network.tcpClient.Send(Packet.EntityMove, p.ToArray());
    }
}
