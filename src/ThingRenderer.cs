/*
 * Builds a mesh from an item's texture, turning each pixel with alpha of at least 0.5 into a unit
 * cube centred at (x, y, 0) with six quads in that pixel's color. Items that are not things leave
 * the mesh unchanged and switch the light off. The optional light turns on only when ItemLightInfo
 * marks the item as a light and DynamicLightManager.noLightSim is false, taking its range and
 * colour from ItemLightInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class ThingRenderer : MonoBehaviour
{
    public MeshFilter meshFilter;
    public MeshRenderer meshRenderer;

    public Light lightComponent;

    Mesh mesh;

    public void LightCallback()
    {
        if(lightComponent != null)
            lightComponent.enabled = false;
    }

    public void Render(ItemBase renderData)
    {
        // Non-things keep whatever mesh the filter already had.
        if(!renderData.IsThing)
        {
            if(lightComponent != null)
                lightComponent.enabled = false;
            return;
        }

        Texture2D texture = renderData.GetTexture();

        // Created on first use and reused for every later render.
        if (mesh == null) mesh = new Mesh();
        MeshData meshData = new MeshData();

        // Every pixel is visited, so a 16 by 16 texture yields up to 256 cubes of 24 vertices and
        // 36 indices each.
        for (int x = 0; x < texture.width; x++)
        {
            for (int y = 0; y < texture.height; y++)
            {
                AddVoxelToMesh(meshData, x, y, texture.GetPixel(x, y));
            }
        }

        // The mesh is made once and reused, so the previous item's geometry is cleared first.
        mesh.Clear();

        // Vertices are set before triangles because Unity checks triangle indices against the
        // current vertex count.
        mesh.vertices = meshData.vertices.ToArray();
        mesh.triangles = meshData.triangles.ToArray();
        mesh.colors = meshData.colors.ToArray();

        // Each face has its own four vertices, so the recalculated normals stay flat per face.
        mesh.RecalculateNormals();

        meshFilter.mesh = mesh;

        if(lightComponent == null)
            return;
        
        if(!ItemLightInfo.IsLight(renderData.Id))
        {
            lightComponent.enabled = false;
            return;
        }

        if(DynamicLightManager.noLightSim)
        {
            lightComponent.enabled = false;
            return;
        }

        lightComponent.enabled = true;

        lightComponent.range = ItemLightInfo.LightRange(renderData.Id);

        // If the hex string does not parse, the light keeps its previous color.
        if(ColorUtility.TryParseHtmlString(ItemLightInfo.LightColorHex(renderData.Id), out Color c))
            lightComponent.color = c;
    }

    MeshData AddVoxelToMesh(MeshData meshData, int x, int y, Color color)
    {
        // Pixels with alpha below 0.5 add no geometry.
        if(color.a < 0.5f)
            return meshData;
        
        // Each face adds four corners, then CalculateTriangles indexes those last four; this one
        // is the +x side.
        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, 0.5f));
        meshData.CalculateTriangles();

        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, -0.5f));
        meshData.CalculateTriangles();

        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, -0.5f));
        meshData.CalculateTriangles();

        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, 0.5f));
        meshData.CalculateTriangles();

        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, 0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, 0.5f));
        meshData.CalculateTriangles();

        meshData.vertices.Add(new Vector3(x - 0.5f, y - 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x - 0.5f, y + 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y + 0.5f, -0.5f));
        meshData.vertices.Add(new Vector3(x + 0.5f, y - 0.5f, -0.5f));
        meshData.CalculateTriangles();
        
        // One color per vertex for the 24 just added, keeping colors the same length as vertices.
        for(int i = 0; i < 24; i++)
            meshData.colors.Add(color);

        return meshData;
    }

    /// <summary>
    /// Collects vertices, triangle indices and per-vertex colors for the whole mesh.
    /// </summary>
    class MeshData
    {
        public List<Vector3> vertices = new List<Vector3>();
        public List<int> triangles = new List<int>();
        public List<Color> colors = new List<Color>();

        /// <summary>
        /// Adds two triangles over the last four vertices, (0,1,2) and (0,2,3); with 8 vertices
        /// these are 4,5,6 and 4,6,7, and the corner order sets which way the face points.
        /// </summary>
        public void CalculateTriangles()
        {
            triangles.Add(vertices.Count - 4);
            triangles.Add(vertices.Count - 3);
            triangles.Add(vertices.Count - 2);

            triangles.Add(vertices.Count - 4);
            triangles.Add(vertices.Count - 2);
            triangles.Add(vertices.Count - 1);
        }
    }
}
