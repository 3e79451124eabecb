/*
 * Spawns particle prefabs by name through one static instance set in Awake, so Awake must have run
 * before any call.
 */
using System;
using UnityEngine;

public class ParticleSpawner : MonoBehaviour
{
    static ParticleSpawner instance;
    public ParticleInfo[] particles;

    void Awake()
    {
        instance = this;
    }

    public static void SpawnParticle(string name, Vector3 location)
    {
        // Linear search by name; with duplicate names the first entry wins.
        ParticleInfo info = Array.Find(instance.particles, (e) => { return e.name == name; });

        // An unknown name only logs a warning and spawns nothing.
        if(info == null)
        {
            Debug.LogWarning("No such particle effect as '" + name + "'.");
            return;
        }

        Instantiate(info.prefab, location, Quaternion.identity);
    }
}

[Serializable]
public class ParticleInfo
{
    public string name;
    public GameObject prefab;
}
