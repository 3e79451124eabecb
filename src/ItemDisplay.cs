/*
 * BlockRenderer draws a single-voxel mesh for a block id with a shared static material.
 * ItemDisplay picks it or a ThingRenderer for an ItemBase, switching their objects and, when
 * useCollider is set, the matching collider. Render clears first, so at most one renderer and one
 * collider are active.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class BlockRenderer : MonoBehaviour
{
    public static Material material;
    MeshRenderer mRenderer;
    Mesh mesh;

    void Awake()
    {
        mRenderer = GetComponent<MeshRenderer>();
        EnsureInit();
    }

    void EnsureInit()
    {
        // A new mesh is created and assigned only when the renderer's material differs from the
        // static one; Render calls this again in case the material was set after Awake.
        if (mRenderer.sharedMaterial == material)
            return;
        mesh = new Mesh();
        GetComponent<MeshFilter>().mesh = mesh;
        mRenderer.sharedMaterial = material;
    }

    public void Render(ushort id)
    {
        EnsureInit();
        // Clearing first keeps the old block's geometry from mixing with the new one.
        mesh.Clear();
        Qublock.Data.Blocks.Argosy.Get(id).SingleVoxelDraw(mesh);
        mesh.RecalculateNormals();
    }
}

public class ItemDisplay : MonoBehaviour
{
    public ThingRenderer thingRenderer;
    public BlockRenderer blockRenderer;
    [Space]
    public bool useCollider;
    public BoxCollider blockCollider;
    public BoxCollider thingCollider;

    public void Render(ItemBase renderData)
    {
        Clear();

        // Clear has already hidden both renderers, so null or IsNull input leaves nothing shown.
        if (renderData == null || renderData.IsNull)
        {
            Clear();
            return;
        }

        if (renderData.IsThing)
        {
            thingRenderer.gameObject.SetActive(true);
            thingRenderer.Render(renderData);
            if (useCollider)
                thingCollider.enabled = true;
        }
        else
        {
            blockRenderer.gameObject.SetActive(true);
            blockRenderer.Render(renderData.Id);
            if (useCollider)
                blockCollider.enabled = true;
        }
    }

    public void Clear()
    {
        thingRenderer.gameObject.SetActive(false);
        blockRenderer.gameObject.SetActive(false);
        thingRenderer.LightCallback();
        if (useCollider)
        {
            blockCollider.enabled = false;
            thingCollider.enabled = false;
        }
    }
}
