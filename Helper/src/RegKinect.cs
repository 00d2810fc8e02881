using UnityEngine;
using System;
using System.Runtime.InteropServices;  // Maybe required, maybe not.
using Windows.Kinect;
using System.Collections.Generic;


/**
 * Class to represent a Kinect sensor and wrap its data.
 * 
 * Requires a scene object object called KinectDataReceiver and the following independent scripts:
 *   - ColorSourceManager
 *   - DepthSourceManager
 *   - InfraredSourceManager
 *   
 * KinectDataReceiver must contain the following component scripts:
 *   - RegKinect (This class)
 *   - ColorSourceView
 *   - InfraredSourceView
 */
public class RegKinect : MonoBehaviour
{
    /// <summary>
    /// All state is static, so there is one sensor and one set of managers per process, shared by
    /// every caller.
    /// </summary>
    private static KinectSensor _Sensor;
    private static DepthSourceManager depthManager;
    private static ColorSourceManager colorManager;
    private static InfraredSourceManager infraredManager;
    /// <summary>
    /// Read by DepthMapToIpp; it stays false until Initialise sets it.
    /// </summary>
    private static bool addBoundaryPoints;

	/**
     * Initialise the Kinect sensor.
     * 
     * @param managerName The name of the game object containing the 3 manager scripts.
     */
    public static void Initialise(string managerName, bool addBoundaryPoints)
    {
        // Initialise must run before any other member here; until then the managers are null and
        // the sensor calls throw NullReferenceException.
        _Sensor = KinectSensor.GetDefault();

        if (!_Sensor.IsOpen)
        {
            _Sensor.Open();
        }

        // GameObject.Find returns null for a missing object, so a wrong managerName throws
        // NullReferenceException here before the null check is reached.
        depthManager = (DepthSourceManager)GameObject.Find(managerName).GetComponent("DepthSourceManager");
        if (depthManager == null)
        {
            throw new UnityException("Could not initialise sensor. DepthSourceManager not found.");
        }

        colorManager = (ColorSourceManager)GameObject.Find(managerName).GetComponent("ColorSourceManager");
        if (colorManager == null)
        {
            throw new UnityException("Could not initialise sensor. ColorSourceManager not found.");
        }

        infraredManager = (InfraredSourceManager)GameObject.Find(managerName).GetComponent("InfraredSourceManager");
        if (infraredManager == null)
        {
            throw new UnityException("Could not initialise sensor. InfraredSourceManager not found.");
        }

        RegKinect.addBoundaryPoints = addBoundaryPoints;
    }

    /**
     * Test to run ICP against
     */
    public static void TryRegister(string reference_filename, DepthSourceManager depthManager)
    {
        // Get point cloud
        PM.DataPoints reference = PM.DataPoints.load(reference_filename);
        PM.DataPoints reading = SensorToDataPoints();
        // This first value is overwritten by the out parameter, which TestIcpTransformation sets
        // to a transformed copy of the reading.
        PM.DataPoints reading_out = reading;

        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t T = RegHelper.TestIcpTransformation(reference, reading, out reading_out);
        RegHelper.DebugLogMatrix(T);
    }

    /**
     * Return the frame description of any reading from the sensor.
     *
     * @return Frame description, or null if it could not be obtained.
     */
    public static FrameDescription getFrameDescription()
    {
        return RegKinect.depthManager.GetFrameDescription();
    }

    /**
     * Converts the sensor's full depth map into a PM cloud.
     *
     * @return PM cloud in form x/y/z1, or null if there is no reading
     */
    public static PM.DataPoints SensorToDataPoints()
    {
        PM.DataPoints pp = null;
        // A null frame description means no frame has arrived yet, and callers get null.
        FrameDescription frameDesc = depthManager.GetFrameDescription();

        if (frameDesc != null)
        {
            ushort[] depthData = depthManager.GetData();
            pp = RegKinect.DepthMapToDataPoints(depthData, frameDesc.Width, frameDesc.Height);
        }

        return pp;
    }

    /**
     * Returns a colour texture from the sensor, if it exists.
     *
     * @return The colour texture reading, or null
     */
    public static Texture2D SensorToRgbTexture()
    {
        Texture2D tx = null;

        try
        {
            tx = colorManager.GetColorTexture();
        }
        catch
        {
        }

        return tx;
    }

    /**
     * Returns an infrared texture from the sensor, if it exists.
     *
     * @return The infrared texture reading, or null
     */
    public static Texture2D SensorToInfraredTexture()
    {
        Texture2D tx = null;

        try
        {
            tx = infraredManager.GetInfraredTexture();
        }
        catch
        {
        }

        return tx;
    }

    /**
     * Converts the sensor's depth map into a projected PM cloud, cropped to a bounding box.
     *
     * @param surfaceDistance The height of the sensor
     * @param min Bottom corner of bounding box for cropping
     * @param max Top corner of bounding box for cropping
     * @return PM cloud in form x/y/z1, or null if there is no reading
     */
    public static PM.DataPoints SensorToIpp(float surfaceDistance, Vector3 min, Vector3 max)
    {
        PM.DataPoints pp = null;
        FrameDescription frameDesc = depthManager.GetFrameDescription();

        if (frameDesc != null)
        {
            ushort[] depthData = depthManager.GetData();
            pp = RegKinect.DepthMapToIpp(depthData, frameDesc.Width, frameDesc.Height, surfaceDistance, min, max);
        }

        return pp;
    }

    /**
     * Asks the RegClusterList to create a list of clusters from this sensor's data.
     *
     * @param clusterRange Max radial range for cluster to include another reading.
     * @param clusterMaxGap Max gap from previous reading to include this reading in a cluster
     */
    public static PM.DataPoints BuildClusterList(float clusterRange, float clusterMaxGap)
    {
        PM.DataPoints pp = null;
        FrameDescription frameDesc = depthManager.GetFrameDescription();

        if (frameDesc != null)
        {
            ushort[] depthData = depthManager.GetData();
            // Clustering fills the static RegClusterList as a side effect; the returned cloud is
            // built separately from the same depth array.
            RegKinect.DepthMapToClusterList(depthData, frameDesc.Width, frameDesc.Height, clusterRange, clusterMaxGap);
            pp = RegKinect.DepthMapToDataPoints(depthData, frameDesc.Width, frameDesc.Height);
        }

        return pp;
    }

    /**
     * Asks the RegClusterList to create a list of clusters from this sensor's data.
     *
     * @param surfaceDistance The height of the sensor
     * @param min Bottom corner of bounding box for cropping
     * @param max Top corner of bounding box for cropping
     * @param clusterRange Max radial range for cluster to include another reading.
     * @param clusterMaxGap Max gap from previous reading to include this reading in a cluster
     */
    public static PM.DataPoints BuildIppClusterList(float surfaceDistance, Vector3 min, Vector3 max, float clusterRange, float clusterMaxGap)
    {
        PM.DataPoints pp = null;
        FrameDescription frameDesc = depthManager.GetFrameDescription();

        if (frameDesc != null)
        {
            ushort[] depthData = depthManager.GetData();
            // The cluster list and the returned cloud use the same projection and box, so they
            // describe the same points.
            RegKinect.DepthMapToIppClusterList(depthData, frameDesc.Width, frameDesc.Height, surfaceDistance, min, max, clusterRange, clusterMaxGap);
            pp = RegKinect.DepthMapToIpp(depthData, frameDesc.Width, frameDesc.Height, surfaceDistance, min, max);
        }

        return pp;
    }

    /**
     * Converts part of the sensor's depth map into a PM cloud.
     *
     * @return PM cloud in form x/y/z1, or null if there is no reading
     * Only adds points between the min / max x / y / z points.
     * @param min Bottom corner of bounding box for cropping
     * @param max Top corner of bounding box for cropping
     */
    public static PM.DataPoints PartialSensorToDataPoints(Vector3 min, Vector3 max)
    {
        PM.DataPoints pp = null;
        FrameDescription frameDesc = depthManager.GetFrameDescription();

        if (frameDesc != null)
        {
            ushort[] depthData = depthManager.GetData();

            pp = RegKinect.PartialMapToDataPoints(depthData, frameDesc.Width, frameDesc.Height, min, max);
        }

        return pp;
    }

    /**
     * Converts part of a depth map into a PM cloud.
     *
     * @return PM cloud in form x/y/z1
     * Only adds points between the min / max x / y / z points.
     * @param min Bottom corner of bounding box for cropping
     * @param max Top corner of bounding box for cropping
     */
    public static PM.DataPoints PartialMapToDataPoints(ushort[] depthData, int depthWidth, int depthHeight, Vector3 min, Vector3 max)
    {

        // Box x and y are given in flipped sensor space (width - x, height - y), so max.x sets the
        // lowest column. Example: width 512 and max.x 400 give minX 112.
        int minX = Mathf.FloorToInt(Mathf.Max(depthWidth - max.x, 0));
        int maxX = Mathf.CeilToInt(Mathf.Min(depthWidth - min.x, depthWidth - 1));
        int minY = Mathf.FloorToInt(Mathf.Max(depthHeight - max.y, 0));
        int maxY = Mathf.CeilToInt(Mathf.Min(depthHeight - min.y, depthHeight - 1));
        int minZ = Mathf.FloorToInt(min.z);
        // Depth is negated here, so a z range over raw readings must be given as negative values.
        int maxZ = Mathf.CeilToInt(max.z);

        int widthDelta = maxX - minX + 1;
        int heightDelta = maxY - minY + 1;

        int size = widthDelta * heightDelta;
        int pos = 0;

        // Arrays are sized for every pixel in the window; only the first pos entries, the ones
        // inside the z range, are passed on.
        float[][] pos_arr = new float[4][];

        for (int d = 0; d < 4; d++)
        {
            pos_arr[d] = new float[size];
        }

        for (int y = minY; y <= maxY; ++y)
        {
            for (int x = minX; x <= maxX; ++x)
            {
                int i = x + (y * depthWidth);
                // Raw depth 0 becomes dist 0, so z ranges that include 0 keep pixels with no
                // reading.
                int dist = 0 - depthData[i];

                // If point matches criteria, add it
                if ((dist >= minZ) && (dist <= maxZ))
                {
                    // The flip maps column 0 to depthWidth, so x runs from depthWidth down to 1
                    // and matches the box convention above.
                    pos_arr[0][pos] = 0 - x + depthWidth;
                    pos_arr[1][pos] = 0 - y + depthHeight;
                    pos_arr[2][pos] = dist;
                    pos_arr[3][pos] = 1;
                    ++pos;
                }
            }
        }

        // Each feature is a 1 by n row. The pad row of ones gives libpointmatcher the homogeneous
        // coordinate it expects after x, y and z.
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t x1 = PM.mapArrayToMatrix(pos_arr[0], 1, pos);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t y1 = PM.mapArrayToMatrix(pos_arr[1], 1, pos);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t z1 = PM.mapArrayToMatrix(pos_arr[2], 1, pos);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t pad = PM.mapArrayToMatrix(pos_arr[3], 1, pos);

        PM.DataPoints retVal = new PM.DataPoints();
        retVal.addFeature("x", x1);
        retVal.addFeature("y", y1);
        retVal.addFeature("z", z1);
        retVal.addFeature("pad", pad);

        return retVal;
    }

    /**
     * Adds all points to the ClusterList
     *
     * @param depthData Data points in raw form from sensor
     * @param depthWidth Width of sensor
     * @param depthHeight Height of sensor
     * @param clusterRange Max range for clusters
     * @param clusterMaxGap Max gap between clusters
     */
    private static void DepthMapToClusterList(ushort[] depthData, int depthWidth, int depthHeight, float clusterRange, float clusterMaxGap)
    {
        // Clusters are rebuilt from scratch every call; results from earlier frames are dropped.
        RegClusterList.Clear();

        // For each row
        for (int y = 0; y < depthHeight; ++y)
        {

            // For each col
            for (int x = 0; x < depthWidth; ++x)
            {

                // Add to relevant cluster
                int i = x + (y * depthWidth);

                float X = 0 - x + depthWidth;
                float Y = 0 - y + depthHeight;
                // 0 - depthData[i] is an int, so the division by 4 truncates toward zero before
                // the result becomes a float: 4001 gives -1000, not -1000.25.
                float Z = (0 - depthData[i]) / 4;

                Vector3 pos = new Vector3(X, Y, Z);

                // Add / edit cluster to create cluster list
                RegClusterList.Assign(pos, clusterRange, clusterMaxGap);
            }
        }
    }

    /**
     * Clustering task where only points within the block are added.
     *
     * @param depthData Data points in raw form from sensor
     * @param depthWidth Width of sensor
     * @param depthHeight Height of sensor
     * @param surfaceDistance Vertical distance from surface
     * @param min Bottom corner of cropping box
     * @param max Top corner of cropping box
     * @param clusterRange Max range for clusters
     * @param clusterMaxGap Max gap between clusters
     */
    public static void DepthMapToIppClusterList(ushort[] depthData, int depthWidth, int depthHeight, float surfaceDistance, Vector3 min, Vector3 max, float clusterRange, float clusterMaxGap)
    {
        RegClusterList.Clear();

        // For each row
        for (int y = 0; y < depthHeight; ++y)
        {

            // For each col
            for (int x = 0; x < depthWidth; ++x)
            {

                // Add to relevant cluster
                int i = x + (y * depthWidth);

                // Reading raw values
                float tempX = x - (depthWidth / 2f);
                // Pixel coordinates are centred on the image midpoint, so projected X and Y are 0
                // at the centre of the frame.
                float tempY = y - (depthHeight / 2f);
                // As above, the int division truncates, so z has steps of whole units.
                float tempZ = (0 - depthData[i]) / 4;

                // Given the sensor height and original X/Y coordinates of
                // a reading, extrapolate where it should end up.
                float X = tempX * (tempZ / surfaceDistance);
                // Scaling by depth over surfaceDistance spreads readings out with distance;
                // surfaceDistance of 0 gives infinity or NaN, and PointInBox rejects NaN. Example:
                // tempX 100, tempZ -500, surface -1000 gives X 50.
                float Y = tempY * (tempZ / surfaceDistance);

                // No need for this to be altered presently
                float Z = tempZ;

                Vector3 pos = new Vector3(X, Y, Z);

                // Only add clusters which lie on surface
                if (RegHelper.PointInBox(pos, min, max))
                {
                    // Add / edit cluster to create cluster list
                    RegClusterList.Assign(pos, clusterRange, clusterMaxGap);
                }
            }
        }
    }

    /**
     * Create a DataPoints object from the SDK's depth map
     *
     * @param depthData Data points in raw form from sensor
     * @param depthWidth Width of sensor
     * @param depthHeight Height of sensor
     * @param raw Use unprocessed raw sensor data
     * @return New DataPoints object
     */
    public static PM.DataPoints DepthMapToDataPoints(ushort[] depthData, int depthWidth, int depthHeight, bool raw = false)
    {
        // depthData must hold at least depthWidth * depthHeight values; any extra entries stay at
        // zero and are still emitted as points.
        int size = depthData.Length;

        float[][] pos_arr = new float[4][];

        for (int i = 0; i < 4; i++)
        {
            pos_arr[i] = new float[size];
        }

        for (int y = 0; y < depthHeight; ++y)
        {
            for (int x = 0; x < depthWidth; ++x)
            {
                int i = x + (y * depthWidth);
                if (raw)
                {
                    pos_arr[0][i] = x;
                    pos_arr[1][i] = y;
                    // Raw mode keeps the unflipped pixel coordinates and the unscaled positive
                    // depth.
                    pos_arr[2][i] = depthData[i];
                    pos_arr[3][i] = 1;
                }
                else
                {
                    pos_arr[0][i] = 0 - x + depthWidth;
                    pos_arr[1][i] = 0 - y + depthHeight;
                    // Negated int division truncates before the result is stored, matching the
                    // clustering paths.
                    pos_arr[2][i] = (0 - depthData[i]) / 4;
                    pos_arr[3][i] = 1;
                }
            }
        }

        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t x1 = PM.mapArrayToMatrix(pos_arr[0], 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t y1 = PM.mapArrayToMatrix(pos_arr[1], 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t z1 = PM.mapArrayToMatrix(pos_arr[2], 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t pad = PM.mapArrayToMatrix(pos_arr[3], 1, size);

        PM.DataPoints retVal = new PM.DataPoints();

        retVal.addFeature("x", x1);
        retVal.addFeature("y", y1);
        retVal.addFeature("z", z1);
        retVal.addFeature("pad", pad);

        return retVal;
    }

    /**
     * Create a 3xX cloud matrix from a projection of the sensor's readings. Crops the reading to bounding box region.
     *
     * @param depthData Data points in raw form from sensor
     * @param depthWidth Width of sensor
     * @param depthHeight Height of sensor
     * @param surfaceDistance Vertical distance from surface
     * @param min Bottom corner of cropping box
     * @param max Top corner of cropping box
     * @return New DataPoints object
     */
    public static PM.DataPoints DepthMapToIpp(ushort[] depthData, int depthWidth, int depthHeight, float surfaceDistance, Vector3 min, Vector3 max)
    {
        List<float> xList = new List<float>();
        List<float> yList = new List<float>();
        List<float> zList = new List<float>();
        List<float> padList = new List<float>();

        for (int y = 0; y < depthHeight; ++y)
        {
            for (int x = 0; x < depthWidth; ++x)
            {
                int i = x + (y * depthWidth);

                // Reading raw values
                float tempX = x - (depthWidth / 2f);
                float tempY = y - (depthHeight / 2f);
                // This is the same projection as DepthMapToIppClusterList; changing one without
                // the other makes the clusters and the cloud disagree.
                float tempZ = (0 - depthData[i]) / 4;

                // Given the sensor height and original X/Y coordinates of
                // a reading, extrapolate where it should end up.
                float X = tempX * (tempZ / surfaceDistance);
                float Y = tempY * (tempZ / surfaceDistance);

                // No need for this to be altered presently
                float Z = tempZ;

                Vector3 pos = new Vector3(X, Y, Z);

                if (RegHelper.PointInBox(pos, min, max))
                {
                    xList.Add(X);
                    yList.Add(Y);
                    zList.Add(Z);
                    padList.Add(1);
                }
            }
        }

        // Artificially add max bounding box clusters if requested
        if (addBoundaryPoints)
        {
            // The two box corners are added as extra points so the cloud's extent always covers
            // the full box.
            xList.Add(min.x);
            yList.Add(min.y);
            zList.Add(min.z);
            padList.Add(1);

            xList.Add(max.x);
            yList.Add(max.y);
            zList.Add(max.z);
            padList.Add(1);
        }

        // Convert from float list to array
        float[] xArr = xList.ToArray();
        float[] yArr = yList.ToArray();
        float[] zArr = zList.ToArray();
        float[] padArr = padList.ToArray();

        // If nothing lies in the box and boundary points are off, size is 0 and the cloud has no
        // points.
        int size = xList.Count;

        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t x1 = PM.mapArrayToMatrix(xArr, 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t y1 = PM.mapArrayToMatrix(yArr, 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t z1 = PM.mapArrayToMatrix(zArr, 1, size);
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t pad = PM.mapArrayToMatrix(padArr, 1, size);

        PM.DataPoints retVal = new PM.DataPoints();

        retVal.addFeature("x", x1);
        retVal.addFeature("y", y1);
        retVal.addFeature("z", z1);
        retVal.addFeature("pad", pad);

        return retVal;
    }

    /**
     * Method for debugging purposes. Requests the default sensor from Kinect's SDK.
     */
    public static void Ping()
    {
        // The sensor is fetched and then discarded; the call only confirms that the SDK responds.
        KinectSensor _s = KinectSensor.GetDefault();
    }
}
