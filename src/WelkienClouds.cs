/*
 * Draws a flat layer of blocky clouds that follows the player along z. Generate fills a 256 by 256
 * grid of bools from Perlin noise, and Render turns the filled cells into box faces. Update slides
 * the layer steadily; each time it has slid one cell, it moves the noise sample by one and
 * rebuilds, so the pattern appears to scroll. Start must run first, because it creates the mesh
 * and records the starting position that Update relies on.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class WelkienClouds : MonoBehaviour
{
    /// <summary>
    /// scale is the noise frequency per cell, and cap is the threshold above which a cell holds
    /// cloud, so only the highest parts of the noise become cloud.
    /// </summary>
    public float scale = 0.0128f;
    public float cap = 0.82f;

    public int setX, setY;

    /// <summary>
    /// nzp is the current z offset of the layer. After its first pass it runs from 0 down to -1
    /// before being reset.
    /// </summary>
    float nzp = 0.82f;
    bool gbs = false;

    int offX = 0;
    int offY = 0;

    float timer = 0.82f;

    /// <summary>
    /// The indexer only ever addresses the y = 0 layer of this grid.
    /// </summary>
    bool[] values = new bool[256 * 256];

    private Mesh mesh;

    Vector3 OGPOS;

    private void Update()
    {
        // At timer 0.82 the offset falls by 0.82 per second, so after the first pass one cell
        // takes about 1.22 seconds.
        nzp -= timer * Time.deltaTime;
        // Resetting to 0 moves the layer one unit forward, while setY++ shifts the noise one cell
        // the other way. Cell z now samples what cell z + 1 did and sits where cell z + 1 stood,
        // so the clouds appear unbroken.
        if (nzp < -1)
        { nzp = 0; setY++; }

        ApplyAngryOffset(nzp);

        // The mesh is rebuilt only when the offsets change, which skips the work on most frames.
        // With setX and setY left at 0, the mesh stays empty until setY first increments.
        if (offX != setX || offY != setY)
        {
            offX = setX; offY = setY;
            Generate();
            Render();
        }
    }
    private void ApplyAngryOffset(float ao)
    {
        // Keeps x and y as they are, and sets z to PlayerRef's z plus the starting z plus the
        // drift.
        transform.position = new Vector3(transform.position.x, transform.position.y, PlayerRef.transform.position.z + OGPOS.z + ao);
    }

    /// <summary>
    /// Half the time it does nothing. Otherwise it walks setX one step in the current direction,
    /// and once past 12 or -12 it has a one in four chance per step to turn round.
    /// </summary>
    private void Simulate()
    {
        if (Random.Range(0, 2) == 0) { return; }
        if (gbs)
        {
            setX++;
            if (setX > 12 && Random.Range(0, 4) == 0)
            { gbs = false; return; }
        }
        else
        {
            setX--;
            if (setX < -12 && Random.Range(0, 4) == 0)
            { gbs = true; return; }
        }
    }

    public bool this[int x, int y, int z]
    {
        get
        {
            // Valid cells have x and z from -127 to 127 and y = 0. Reads outside this range return
            // false, and writes outside it are dropped.
            if (x > -128 && x < 128 && y >= 0 && y < 1 && z > -128 && z < 128)
            {
                // With y = 0 the index is (x + 128) * 256 + (z + 128). For example, x = -127, z =
                // -127 gives 257, and x = z = 127 gives 65535, the last slot.
                return values[((x + 128) * 256 + y * 256) + (z + 128)];
            }
            else
            {
                return false;
            }
        }
        set
        {
            if (x > -128 && x < 128 && y >= 0 && y < 1 && z > -128 && z < 128)
            {
                values[((x + 128) * 256 + y * 256) + (z + 128)] = value;
            }
        }
    }

    private void Generate()
    {
        // Noise is sampled at (x + offX + 386) * scale and (z + offY + 386) * scale, so changing
        // offX or offY slides the pattern by whole cells.
        for (int x = -127; x < 128; x++)
            for (int z = -127; z < 128; z++)
                this[x, 0, z] = Mathf.PerlinNoise((x + offX + 386) * scale, (z + offY + 386) * scale) > cap;
    }

    private void Start()
    {
        mesh = new Mesh();
        // A full grid can produce far more than 65535 vertices, the limit of 16-bit indices, since
        // each cell may add 20. That is why 32-bit indices are set here.
        mesh.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
        GetComponent<MeshFilter>().mesh = mesh;

        OGPOS = transform.position;
    }

    private List<Vector3> vertices = new List<Vector3>();
    private List<int> triangles = new List<int>();

    /// <summary>
    /// Must follow exactly four vertices.Add calls. It joins the last four vertices into two
    /// triangles, (n-4, n-3, n-2) and (n-4, n-2, n-1).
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

    private void Render()
    {
        vertices.Clear();
        triangles.Clear();
        mesh.Clear();

        // The loops stop one cell short of the generated range, so the neighbour checks at x ± 1
        // and z ± 1 still land on generated cells. As a result, cells at -127 and 127 are never
        // meshed.
        for (int x = -126; x < 127; x++)
            for (int z = -126; z < 127; z++)
                if (this[x, 0, z])
                {
                    // A side face is added only where the neighbour is empty, so faces between two
                    // cloud cells are skipped.
                    if (!this[x + 1, 0, z])
                    {
                        vertices.Add(new Vector3(x + 0.5f, -0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, 0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, 0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, -0.5f, z + 0.5f));
                        CalculateTriangles();
                    }
                    if (!this[x - 1, 0, z])
                    {
                        vertices.Add(new Vector3(x - 0.5f, -0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, 0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, 0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, -0.5f, z - 0.5f));
                        CalculateTriangles();
                    }

                    // The bottom face is added for every filled cell, and no top face is built at
                    // all.
                    vertices.Add(new Vector3(x - 0.5f, -0.5f, z - 0.5f));
                    vertices.Add(new Vector3(x + 0.5f, -0.5f, z - 0.5f));
                    vertices.Add(new Vector3(x + 0.5f, -0.5f, z + 0.5f));
                    vertices.Add(new Vector3(x - 0.5f, -0.5f, z + 0.5f));
                    CalculateTriangles();

                    if (!this[x, 0, z + 1])
                    {
                        vertices.Add(new Vector3(x + 0.5f, -0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, 0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, 0.5f, z + 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, -0.5f, z + 0.5f));
                        CalculateTriangles();
                    }
                    if (!this[x, 0, z - 1])
                    {
                        vertices.Add(new Vector3(x - 0.5f, -0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x - 0.5f, 0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, 0.5f, z - 0.5f));
                        vertices.Add(new Vector3(x + 0.5f, -0.5f, z - 0.5f));
                        CalculateTriangles();
                    }
                }
        // Vertices are assigned before triangles so that every index in the new triangle list
        // falls within the vertex array.
        mesh.vertices = vertices.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.RecalculateNormals();
    }
}
