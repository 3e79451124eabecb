/*
 * Looks up textures by name in the instance's texture array; Get returns the first match, or null
 * if none match.
 */
using UnityEngine;
using System;

public class ItemTextureLibrary : MonoBehaviour
{
    private static ItemTextureLibrary instance;
    public Texture2D[] textures;

    void Awake()
    {
        instance = this;
    }

    public static Texture2D Get(string name)
    {
        return Array.Find(instance.textures, e => e.name == name);
    }
}
