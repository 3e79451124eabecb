// Replacement of the Drifture library: EntityManager, the spawned entities by id and the entity prefabs by type.
using System.Collections.Generic;
using UnityEngine;

namespace Drifture
{
    public static class EntityManager
    {
        static readonly Dictionary<int, GameObject> prefabs = new Dictionary<int, GameObject>();
        public static readonly Dictionary<int, EntityBehaviour> entities = new Dictionary<int, EntityBehaviour>();

        public static int Count
        {
            get { return entities.Count; }
        }

        public static void RegisterPrefab(int type, GameObject prefab)
        {
            prefabs[type] = prefab;
        }

        /// <summary>
        /// The spawned entity with that id, or null.
        /// </summary>
        public static EntityBehaviour Get(int id)
        {
            EntityBehaviour entity;
            entities.TryGetValue(id, out entity);
            return entity;
        }

        /// <summary>
        /// Instantiates the type's prefab at the Unity position, then calls OnAwake, OnMetaDataSet
        /// (when there is metadata) and OnSpawn, on every client. An id that is
        /// already spawned is left as it is; an unregistered type spawns nothing.
        /// </summary>
        public static EntityBehaviour Spawn(int id, int type, Vector3 position, byte[] metaData)
        {
            EntityBehaviour entity = Get(id);
            if (entity != null)
            {
                return entity;
            }
            GameObject prefab;
            if (!prefabs.TryGetValue(type, out prefab) || prefab == null)
            {
                Debug.LogWarning("Drifture: no prefab for entity type " + type + "; entity " + id + " is not spawned");
                return null;
            }
            entity = Object.Instantiate(prefab, position, Quaternion.identity).GetComponent<EntityBehaviour>();
            entity.entityId = id;
            entities[id] = entity;
            Debug.Log("Entity " + id + " spawned: " + prefab.name + " at " + position);
            entity.OnAwake();
            if (metaData != null && metaData.Length > 0)
            {
                entity.OnMetaDataSet(metaData);
            }
            entity.OnSpawn();
            return entity;
        }

        /// <summary>
        /// Calls OnDespawnShow and destroys the entity.
        /// </summary>
        public static void Despawn(int id)
        {
            EntityBehaviour entity;
            if (!entities.Remove(id, out entity))
            {
                return;
            }
            Submanager.Drop(id);
            if (entity != null)
            {
                entity.OnDespawnShow();
                Object.Destroy(entity.gameObject);
            }
        }

        /// <summary>
        /// Destroys every spawned entity.
        /// </summary>
        public static void Clear()
        {
            foreach (EntityBehaviour entity in entities.Values)
            {
                if (entity != null)
                {
                    Object.Destroy(entity.gameObject);
                }
            }
            entities.Clear();
        }
    }
}
