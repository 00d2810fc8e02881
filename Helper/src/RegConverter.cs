using UnityEngine;
using System.Collections.Generic;


/**
 * Static conversions between PM objects and Unity types.
 */
public static class RegConverter
{
    /**
     * Copy a PM matrix into a float[], column by column.
     *
     * @param m The matrix
     * @return rows x columns values
     */
    public static float[] MatrixToArray(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t m)
    {
        float[] arr = new float[PM.getMatrixRows(m) * PM.getMatrixColumns(m)];
        PM.mapMatrixToArray(m, arr);
        return arr;
    }

    /**
     * @param points PM cloud with x, y and z features
     * @return The cloud's points
     */
    public static List<Vector3> DataPointsToVertices(PM.DataPoints points)
    {
        float[] x = MatrixToArray(points.getFeatureCopyByName("x"));
        float[] y = MatrixToArray(points.getFeatureCopyByName("y"));
        float[] z = MatrixToArray(points.getFeatureCopyByName("z"));

        List<Vector3> vertices = new List<Vector3>(x.Length);
        for (int i = 0; i < x.Length; i++)
        {
            vertices.Add(new Vector3(x[i], y[i], z[i]));
        }
        return vertices;
    }

    /**
     * Add every point of a cloud to the RegClusterList.
     *
     * @param points PM cloud
     * @param radius Max radial range for a cluster to include a point
     * @param maxGap Max gap from a cluster's nearest vertex
     */
    public static void DataPointsToClusterList(PM.DataPoints points, float radius, float maxGap)
    {
        foreach (Vector3 vertex in DataPointsToVertices(points))
        {
            RegClusterList.Assign(vertex, radius, maxGap);
        }
    }

    /**
     * @param points PM cloud, such as a loaded mesh
     * @param searchRadius Width of the search grid's cells
     * @return Search cluster over the cloud's points
     */
    public static RegSearchCluster DataPointsToSearchCluster(PM.DataPoints points, float searchRadius)
    {
        return new RegSearchCluster(DataPointsToVertices(points), searchRadius);
    }

    /**
     * @param m 4 x 4 PM transformation
     * @param time Time of the registration
     * @return Position from the last column, rotation from the 3 x 3 block
     */
    public static RegTransform MatrixToRegTransform(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t m, float time)
    {
        // Column-major: column c starts at index 4 * c.
        float[] a = MatrixToArray(m);

        RegTransform rt = new RegTransform();
        rt.position = new Vector3(a[12], a[13], a[14]);
        rt.rotation = Quaternion.LookRotation(new Vector3(a[8], a[9], a[10]), new Vector3(a[4], a[5], a[6]));
        rt.time = time;
        return rt;
    }
}
