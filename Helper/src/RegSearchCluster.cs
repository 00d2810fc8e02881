using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/**
 * A model's vertices in a grid of cells searchRadius wide, for quick closest-vertex searches.
 */
public class RegSearchCluster
{
    private float searchRadius;
    private Dictionary<(int, int, int), List<Vector3>> cells = new Dictionary<(int, int, int), List<Vector3>>();

    public RegSearchCluster(List<Vector3> vertices, float searchRadius)
    {
        this.searchRadius = searchRadius;
        foreach (Vector3 vertex in vertices)
        {
            (int, int, int) key = Cell(vertex);
            if (!cells.ContainsKey(key))
            {
                cells.Add(key, new List<Vector3>());
            }
            cells[key].Add(vertex);
        }
    }

    private (int, int, int) Cell(Vector3 v)
    {
        return (Mathf.FloorToInt(v.x / searchRadius), Mathf.FloorToInt(v.y / searchRadius), Mathf.FloorToInt(v.z / searchRadius));
    }

    /**
     * @return The number of vertices
     */
    public int Total()
    {
        return cells.Values.Sum(cell => cell.Count);
    }

    /**
     * Move a point by a transformation and find its distance to the closest vertex.
     *
     * @param point The point
     * @param transformation Transformation to apply to the point first
     * @return Distance to the closest vertex, or searchRadius if none is that close
     */
    public float FindClosestDistance(Vector3 point, Matrix4x4 transformation)
    {
        Vector3 moved = transformation.MultiplyPoint3x4(point);
        (int x, int y, int z) centre = Cell(moved);
        float closest = searchRadius;

        // A vertex within searchRadius lies in this cell or a neighbouring one.
        for (int x = centre.x - 1; x <= centre.x + 1; x++)
        {
            for (int y = centre.y - 1; y <= centre.y + 1; y++)
            {
                for (int z = centre.z - 1; z <= centre.z + 1; z++)
                {
                    if (cells.TryGetValue((x, y, z), out List<Vector3> cell))
                    {
                        foreach (Vector3 vertex in cell)
                        {
                            closest = Mathf.Min(closest, Vector3.Distance(moved, vertex));
                        }
                    }
                }
            }
        }

        return closest;
    }

    /**
     * Log the vertex count, the cell count and the fullest cell's count.
     */
    public void DebugLogStats()
    {
        int fullest = 0;
        foreach (List<Vector3> cell in cells.Values)
        {
            fullest = Mathf.Max(fullest, cell.Count);
        }
        Debug.Log("Search cluster: " + Total() + " vertices in " + cells.Count + " cells, fullest cell " + fullest);
    }
}
