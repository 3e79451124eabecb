/*
 * Builds and colours a sky dome mesh. Setup creates the mesh, fills its geometry through
 * Calculate, and adds a child that shows the same mesh turned 45 degrees. Render is called after
 * Setup and again whenever sky or ground change, and it writes the vertex colours and the fog
 * colour. Setup must run before Render, because mesh stays null until Setup creates it.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
public class Welkien : MonoBehaviour
{
    /// <summary>
    /// size is the half-width of the base. As Calculate shows, scale.x narrows the top and scale.y
    /// divides the height.
    /// </summary>
    public float size;
    public Vector2 scale;

    public Color sky;
    public Color ground;

    private GameObject sun, moon;

    private Mesh mesh;
    private MeshRenderer meshRenderer; 
    private MeshFilter meshFilter;

    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
        meshFilter = GetComponent<MeshFilter>();
    }

    public void Setup()
    {
        // The child made below shares this mesh instance, so later colour changes from Render show
        // on both copies.
        mesh = new Mesh(); meshFilter.mesh = mesh;

        Calculate();

        GameObject sub = new GameObject("Welkien Sub"); sub.transform.SetParent(transform);
        sub.transform.Rotate(0f, 45f, 0f);
        sub.AddComponent<MeshFilter>().mesh = mesh;
        MeshRenderer rend = sub.AddComponent<MeshRenderer>();
        // The child copies this renderer's material and has shadows switched off.
        rend.material = meshRenderer.material;
        rend.receiveShadows = false;
        rend.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
    }

    /// <summary>
    /// Lays out six quads of four vertices each: four slanted sides, a top and a bottom, which
    /// together form a truncated pyramid. With size 100 and scale (2, 4), base corners sit at
    /// (±100, -25, ±100) and top corners at (±50, 25, ±50).
    /// </summary>
    private void Calculate()
    {
        mesh.vertices = new Vector3[]
        {
            new Vector3(size, -size / scale.y, -size), new Vector3(size / scale.x, size / scale.y, -size / scale.x),     new Vector3(size / scale.x, size / scale.y, size / scale.x),      new Vector3(size, -size / scale.y, size),

            new Vector3(-size, -size / scale.y, size), new Vector3(-size / scale.x, size / scale.y, size / scale.x),   new Vector3(-size / scale.x, size / scale.y, -size / scale.x),     new Vector3(-size, -size / scale.y, -size),

            new Vector3(-size / scale.x, size / scale.y, size / scale.x), new Vector3(size / scale.x, size / scale.y, size / scale.x),  new Vector3(size / scale.x, size / scale.y, -size / scale.x),    new Vector3(-size / scale.x, size / scale.y, -size / scale.x),

            new Vector3(-size, -size / scale.y, -size), new Vector3(size, -size / scale.y, -size), new Vector3(size, -size / scale.y, size), new Vector3(-size, -size/scale.y, size),

            new Vector3(size, -size / scale.y, size), new Vector3(size / scale.x, size / scale.y, size / scale.x), new Vector3(-size / scale.x, size / scale.y, size / scale.x), new Vector3(-size, -size / scale.y, size),
            new Vector3(-size, -size / scale.y, -size), new Vector3(-size / scale.x, size / scale.y, -size / scale.x), new Vector3(size / scale.x, size / scale.y, -size / scale.x), new Vector3(size, -size / scale.y, -size)
        };

        // Each quad starting at vertex a becomes (a, a+2, a+1) and (a, a+3, a+2), for 12 triangles
        // in all. No vertex is shared between quads, so RecalculateNormals gives each face flat
        // normals.
        mesh.triangles = new int[]
        {
            0, 2, 1,
            0, 3, 2,

            4, 6, 5,
            4, 7, 6,

            8, 10, 9,
            8, 11, 10,

            12, 14, 13,
            12, 15, 14,

            16, 18, 17,
            16, 19, 18,

            20, 22, 21,
            20, 23, 22
        };
    }

    public void Render()
    {
        // One colour per vertex, in Calculate's order. Base corners get ground and top corners get
        // sky, the top quad is all sky and the bottom quad all ground, so each side fades from
        // ground up to sky.
        mesh.colors = new Color[] { ground, sky, sky, ground, ground, sky, sky, ground, sky, sky, sky, sky, ground, ground, ground, ground, ground, sky, sky, ground, ground, sky, sky, ground };

        mesh.RecalculateNormals();
        // Fog takes the colour 40% of the way from ground towards sky.
        RenderSettings.fogColor = Color.Lerp(ground, sky, 0.4f);
    }
}
