using UnityEngine;
using System.Collections;


/**
 * Registers object meshes against the clusters found in the sensor's reading.
 *
 * Sits on the same scene object as Experiment, which reads its settings and results.
 */
public class RegRegistrar : MonoBehaviour
{
    // Sensor projection and cropping box, matching Experiment's blocks
    public float sensorSurfaceDistance = -220;
    public Vector3 sensorMin = new Vector3(-65, -10, -220);
    public Vector3 sensorMax = new Vector3(65, 20, -175);

    // Clustering
    public float clusterRadius = 30;
    public float clusterMaxGap = 5;
    public int clusterSize = 50;
    public float clusterCutoffZ = -215;

    // Result of the last registration
    public RegTransform bestRotationByY;

    private PM.ICP icp;
    private bool registering = false;

    /**
     * Create the ICP object and log the library versions.
     */
    public void Setup()
    {
        icp = new PM.ICP();
        RegHelper.DebugLogVersion();
    }

    /**
     * Drop the last result and the cluster list.
     */
    public void Clear()
    {
        bestRotationByY = null;
        RegClusterList.Clear();
    }

    /**
     * @return True while a registration runs
     */
    public bool IsRegistering()
    {
        return registering;
    }

    /**
     * Register the actual cluster onto the mesh from 12 start turns about Y, keeping the best scoring result in
     * bestRotationByY. Yields one frame after each start.
     *
     * @param yamlfile ICP settings
     * @param mesh The object's model
     * @param searchCluster Search cluster of the model, for scoring
     * @param actual The cluster seen by the sensor
     */
    public IEnumerator RegisterMeshAgainstActual(string yamlfile, PM.DataPoints mesh, RegSearchCluster searchCluster, RegCluster actual)
    {
        registering = true;
        icp.loadFromYaml(yamlfile);

        // Reading: the cluster's vertices as a cloud
        int count = actual.vertices.Count;
        float[][] pos_arr = { new float[count], new float[count], new float[count], new float[count] };
        for (int i = 0; i < count; i++)
        {
            pos_arr[0][i] = actual.vertices[i].x;
            pos_arr[1][i] = actual.vertices[i].y;
            pos_arr[2][i] = actual.vertices[i].z;
            pos_arr[3][i] = 1;
        }
        PM.DataPoints reading = new PM.DataPoints();
        reading.addFeature("x", PM.mapArrayToMatrix(pos_arr[0], 1, count));
        reading.addFeature("y", PM.mapArrayToMatrix(pos_arr[1], 1, count));
        reading.addFeature("z", PM.mapArrayToMatrix(pos_arr[2], 1, count));
        reading.addFeature("pad", PM.mapArrayToMatrix(pos_arr[3], 1, count));

        Vector3 actualCentre = actual.Centre();
        RegCluster meshCluster = new RegCluster();
        foreach (Vector3 vertex in RegConverter.DataPointsToVertices(mesh))
        {
            meshCluster.Add(vertex);
        }
        Vector3 meshCentre = meshCluster.Centre();

        float bestScore = Mathf.Infinity;

        for (int angle = 0; angle < 360; angle += 30)
        {
            // Turn the cluster about its centre and carry that centre onto the mesh's
            Quaternion turn = Quaternion.Euler(0, angle, 0);
            Matrix4x4 start = Matrix4x4.TRS(meshCentre - turn * actualCentre, turn, Vector3.one);
            float[] startArr = new float[16];
            for (int i = 0; i < 16; i++)
            {
                startArr[i] = start[i];
            }

            SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t T = icp.process(reading, mesh, PM.mapArrayToMatrix(startArr, 4, 4));
            RegTransform rt = RegConverter.MatrixToRegTransform(T, Time.realtimeSinceStartup);

            float score = RegHelper.ScoreByHaussdorfAvg(searchCluster, actual, Matrix4x4.TRS(rt.position, rt.rotation, Vector3.one));
            if (score < bestScore)
            {
                bestScore = score;
                bestRotationByY = rt;
            }

            yield return null;
        }

        registering = false;
    }
}
