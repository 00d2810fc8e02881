using UnityEngine;
using System.Collections.Generic;


/**
 * A cluster of sensor readings, with its bounding box kept up to date as vertices are added.
 */
public class RegCluster
{
    public List<Vector3> vertices = new List<Vector3>();
    public Vector3 min;
    public Vector3 max;
    private Vector3 sum = Vector3.zero;

    /**
     * Add a vertex and grow the bounding box to hold it.
     *
     * @param vertex The vertex to add
     */
    public void Add(Vector3 vertex)
    {
        if (vertices.Count == 0)
        {
            min = vertex;
            max = vertex;
        }
        else
        {
            min = new Vector3(Mathf.Min(min.x, vertex.x), Mathf.Min(min.y, vertex.y), Mathf.Min(min.z, vertex.z));
            max = new Vector3(Mathf.Max(max.x, vertex.x), Mathf.Max(max.y, vertex.y), Mathf.Max(max.z, vertex.z));
        }
        vertices.Add(vertex);
        sum += vertex;
    }

    /**
     * @return The mean of the cluster's vertices
     */
    public Vector3 Centre()
    {
        return sum / vertices.Count;
    }
}
