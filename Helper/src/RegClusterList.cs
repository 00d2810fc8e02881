using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/**
 * The list of clusters found in the current sensor reading.
 */
public static class RegClusterList
{
    public static List<RegCluster> list = new List<RegCluster>();

    /**
     * Drop all clusters.
     */
    public static void Clear()
    {
        list = new List<RegCluster>();
    }

    /**
     * Add a reading to the first cluster whose centre is within range and that has a vertex within maxGap of it,
     * or start a new cluster with it.
     *
     * @param pos The reading
     * @param range Max distance from a cluster's centre
     * @param maxGap Max distance from the nearest vertex of the cluster
     */
    public static void Assign(Vector3 pos, float range, float maxGap)
    {
        foreach (RegCluster cluster in list)
        {
            if (Vector3.Distance(cluster.Centre(), pos) > range)
            {
                continue;
            }

            // Newest vertices first: in scan order a neighbour was usually added last.
            for (int i = cluster.vertices.Count - 1; i >= 0; i--)
            {
                if (Vector3.Distance(cluster.vertices[i], pos) <= maxGap)
                {
                    cluster.Add(pos);
                    return;
                }
            }
        }

        RegCluster created = new RegCluster();
        created.Add(pos);
        list.Add(created);
    }

    /**
     * Drop clusters with fewer than size vertices, and clusters lying wholly beyond cutoffZ.
     *
     * @param size Minimum vertex count
     * @param cutoffZ Clusters whose max.z is below this are dropped
     */
    public static void Trim(int size, float cutoffZ)
    {
        list.RemoveAll(cluster => cluster.vertices.Count < size || cluster.max.z < cutoffZ);
    }

    /**
     * Sort the clusters, most vertices first.
     */
    public static void Sort()
    {
        list = list.OrderByDescending(cluster => cluster.vertices.Count).ToList();
    }
}
