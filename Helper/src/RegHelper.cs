using UnityEngine;
using System;
using System.Runtime.InteropServices;  // Maybe required, maybe not.
using System.Collections.Generic;
using Windows.Kinect;


/**
 * Helper class with various static methods to assist with ICP registration.
 */
public class RegHelper : MonoBehaviour
{

    /**
     * Output a PM matrix to the console log
     * 
     * @param m The matrix to log
     * @param prefix String to write before the matrix
     * @param maxIndex The maximum index to read up to
     */
    public static void DebugLogMatrix(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t m, string prefix = "", int maxIndex = -1)
    {

        // Get a float[] of all values
        int width = PM.getMatrixColumns(m);
        // Values come back in the order RegConverter.MatrixToArray produces; DebugLogArray reads
        // them column by column using this column count as its width.
        float[] arr = RegConverter.MatrixToArray(m);

        // Send to float[] debug method for logging
        DebugLogArray(arr, width, prefix, maxIndex);
    }

    /**
     * Takes a start time and a message, and computes the time elapsed.
     *
     * @param startTime The time we started this test
     * @param message Message describing the elapsed time
     */
    public static void DebugLogTimeSinceFloat(float startTime, string message)
    {

        float time = Time.realtimeSinceStartup - startTime;
        Debug.Log(message + time);
    }

    /**
     * Takes an int n, and returns all n! permutations of the sequence [0, 1, ..., n-1].
     *
     * @param length Integer to get permutations for
     * @return List of permutations, each as a list of vectors as required by GetMinPermutation below
     */
    public static List<List<Vector2>> GetPermutationList(int length)
    {
        // Each permutation is a list of (row, col) pairs, one per row, with no column repeated, so
        // it can be summed straight out of a distance matrix.
        List<List<Vector2>> permutations; // Return value

        // If permutations for n=1
        if (length == 1)
        {
            Vector2 p1 = new Vector2(0, 0);
            List<Vector2> p1Combined = new List<Vector2> { p1 };
            permutations = new List<List<Vector2>> { p1Combined };

        }
        // If permutations for n=2
        else if (length == 2)
        {
            Vector2 p1 = new Vector2(0, 0);
            Vector2 p2 = new Vector2(0, 1);
            Vector2 p3 = new Vector2(1, 0);
            Vector2 p4 = new Vector2(1, 1);

            // For n=2 the two pairings are identity {0-0, 1-1} and swap {0-1, 1-0}.
            List<Vector2> p1Combined = new List<Vector2> { p1, p4 };
            List<Vector2> p2Combined = new List<Vector2> { p2, p3 };

            permutations = new List<List<Vector2>> { p1Combined, p2Combined };
        }
        // If permutations for n=3
        else if (length == 3)
        {
            Vector2 p1 = new Vector2(0, 0);
            Vector2 p2 = new Vector2(0, 1);
            Vector2 p3 = new Vector2(0, 2);
            Vector2 p4 = new Vector2(1, 0);
            Vector2 p5 = new Vector2(1, 1);
            Vector2 p6 = new Vector2(1, 2);
            Vector2 p7 = new Vector2(2, 0);
            Vector2 p8 = new Vector2(2, 1);
            Vector2 p9 = new Vector2(2, 2);

            // These six lists are meant to be the 3! pairings of rows 0-2 onto columns 0-2; each
            // is written out by hand from p1..p9, so editing one changes which pairings are
            // scored.
            List<Vector2> p1Combined = new List<Vector2> { p1, p5, p9 };
            List<Vector2> p2Combined = new List<Vector2> { p2, p4, p9 };
            List<Vector2> p3Combined = new List<Vector2> { p1, p6, p8 };
            List<Vector2> p4Combined = new List<Vector2> { p2, p6, p7 };
            List<Vector2> p5Combined = new List<Vector2> { p3, p5, p7 };
            List<Vector2> p6Combined = new List<Vector2> { p3, p4, p8 };

            permutations = new List<List<Vector2>> { p1Combined, p2Combined, p3Combined, p4Combined, p5Combined, p6Combined };
        }

        // Default, N=4 or above
        else
        {
            // Only n of 1 to 3 is supported; every caller that passes a count through
            // GetMinPermutation throws here for 4 or more clusters.
            throw new UnityException("Permutations for length " + length + " not implemented.");
        }

        return permutations;
    }

    /**
     * Takes a list of permutations (each as a list of vertical vectors) and returns a dictionary of the corresponding 
     * column ints for each row int. Pre -process for easier access.
     *
     * @param permutation List of vectors denoting a permutation
     * @return Dictionary version
     */
    public static Dictionary<int, int> PermutationToPairDict(List<Vector2> permutation)
    {

        Dictionary<int, int> returnVal = new Dictionary<int, int>();

        foreach (Vector2 vec in permutation)
        {
            int row = (int)vec.x;
            int col = (int)vec.y;
            // Dictionary.Add throws on a repeated row, so each permutation must name every row at
            // most once.
            returnVal.Add(row, col);
        }

        return returnVal;
    }

    /**
     * Takes a matrix and a permutation list and returns a sum of each component based on the permutation list.
     * For example, if [[1,0],[0,1]] corresponds to 1=0, 0=1 then the value for this permutation would be index 10 + index 
     * 01. This is used to check if any permutation has a lower summed distance than any found so far.
     *
     * @param matrix The ICP matrix for all distances
     * @param permList List of permutations, each a list of vectors
     * @return Sum of all indices for each permutation in the list
     */
    public static float[] GetComponentSumPerPermutation(float[,] matrix, List<List<Vector2>> permList)
    {
        int permCount = permList.Count;
        float[] sums = new float[permCount];

        for (int i = 0; i < permCount; i++)
        {
            List<Vector2> currPerm = permList[i];

            foreach (Vector2 vec in currPerm)
            {
                int x = (int)vec.x;
                int y = (int)vec.y;
                // Each pair indexes the matrix as [row, col]; an index outside the matrix throws
                // IndexOutOfRangeException. Example: pairs (0,1),(1,0) on [[5,2],[3,7]] give 2 + 3
                // = 5.
                sums[i] += matrix[x, y];
            }
        }

        return sums;

    }

    /**
     * Takes a count and a square distance matrix and returns the pairs of int with the smallest SUM of Euclidean 
     * distances, i.e. S(row i to col j) + S(row j to col i) for all i/j etc.
     *
     * @param count The length of the matrix
     * @param matrix The matrix of ICP distances
     * @return Smallest map based on distance by sum
     */
    public static Dictionary<int, int> GetMinPermutationBySum(int count, float[,] matrix)
    {

        // This value is never used, but reading it throws for a count of 0 or a matrix smaller
        // than count by count.
        float bottomRightVal = matrix[count - 1, count - 1];

        List<List<Vector2>> permList = GetPermutationList(count);
        int numPerms = permList.Count;

        int minPermIndex = -1;
        float minPermValue = Mathf.Infinity;
        float[] compSums = GetComponentSumPerPermutation(matrix, permList);

        // Strict less-than keeps the first permutation on ties, so list order decides between
        // equal sums.
        for (int i = 0; i < numPerms; i++)
        {
            if (compSums[i] < minPermValue)
            {
                minPermIndex = i;
                minPermValue = compSums[i];
            }
        }

        // If every sum is NaN, minPermIndex stays -1 and this indexing throws
        // ArgumentOutOfRangeException.
        return PermutationToPairDict(permList[minPermIndex]);
    }

    /**
     * Takes a count and a square distance matrix and returns the pairs of int whose distances have the smallest
     * squared error around their mean.
     *
     * @param count The length of the matrix
     * @param matrix The matrix of ICP distances
     * @return Smallest map based on distance by mean squared error
     */
    public static Dictionary<int, int> GetMinPermutationByMSE(int count, float[,] matrix)
    {

        float bottomRightVal = matrix[count - 1, count - 1];

        List<List<Vector2>> permList = GetPermutationList(count);
        int numPerms = permList.Count;

        // If only 1 perm, do not perform MSE
        // (We already know lower = perfect match in this case.)
        if (numPerms == 1)
        {
            // With one permutation the squared error is always zero, so there is nothing to
            // compare.
            return PermutationToPairDict(permList[0]);
        }

        float[] compSums = GetComponentSumPerPermutation(matrix, permList);
        float[] compMeans = new float[numPerms];

        for (int i = 0; i < numPerms; i++)
        {
            // The mean divides by count, matching the count pairs in each permutation. Example:
            // distances 2 and 4 give mean 3 and squared error 1 + 1 = 2.
            compMeans[i] = compSums[i] / count;
        }

        float[] compMsqErrors = new float[numPerms];
        int minPermIndex = -1;
        float minPermValue = Mathf.Infinity;

        for (int i = 0; i < numPerms; i++)
        {
            string combined = System.String.Empty;
            List<Vector2> currPerm = permList[i];

            foreach (Vector2 vec in currPerm)
            {
                int x = (int)vec.x;
                int y = (int)vec.y;
                // This sums squared deviations without dividing, so it picks the permutation whose
                // distances are most even, not the smallest; a pairing with all-large but equal
                // distances scores 0.
                compMsqErrors[i] += Mathf.Pow((matrix[x, y] - compMeans[i]), 2);
                // The combined string is built but never used.
                combined += x + "-" + y + " ";
            }

            if (compMsqErrors[i] < minPermValue)
            {
                minPermIndex = i;
                minPermValue = compMsqErrors[i];
            }
        }

        return PermutationToPairDict(permList[minPermIndex]);
    }

    /**
     * @param count The length of the matrix
     * @param matrix The matrix of ICP distances
     * @param selectionName The method with which to select the best permutation
     * @return Dictionary of pairs in the minimum permutation
     */
    public static Dictionary<int, int> GetMinPermutation(int count, float[,] matrix, string selectionName)
    {
        // Matching ignores case, so "Sum" and "MSE" are both accepted.
        selectionName = selectionName.ToLower();

        if (selectionName == "sum")
        {
            return GetMinPermutationBySum(count, matrix);
        }
        else if (selectionName == "mse")
        {
            return GetMinPermutationByMSE(count, matrix);
        }

        throw new UnityException("Permutation selection method " + selectionName + " not recognised.");
    }

    /**
     * Log a text form of a float[], optionally with a prefix string and a limit on the number of
     * indices to include.
     *
     * @param array The array to output
     * @param width Set to the width of the array to format output
     * @param prefix A string to output before the array's values
     * @param maxIndex The highest index of the array to output.
     */
    public static void DebugLogArray(float[] array, int width = 0, string prefix = "", int maxIndex = -1)
    {

        if (prefix != string.Empty)
        {
            prefix += " ";
        }

        string message = prefix + "(" + array.Length + " values):\n";

        if (maxIndex == -1)
        {
            maxIndex = array.Length;
        }
        else
        {
            maxIndex = Mathf.Min(maxIndex, array.Length);
        }

        int rowLength = 1;
        if (width != 0)
        {
            // With width 0 the inner loop never runs, so only empty lines are produced. Integer
            // division drops a partial last row: 10 values at width 3 give 3 rows and print 9.
            rowLength = maxIndex / width;
        }

        int currIndex = -1;

        for (int i = 0; i < rowLength; i++)
        {
            for (int j = 0; j < width; j++)
            {

                // Values are read column-major: row i, column j sits at j * rowLength + i.
                currIndex = (j * rowLength) + i;

                if (currIndex < maxIndex)
                {
                    message += array[currIndex].ToString("0.0") + " ";
                }
            }
            message += "\n";
        }
        Debug.Log(message);
    }

    /**
     * Logs the current libpm library version.
     */
    public static void DebugLogVersion()
    {
        Debug.Log("libpm libraries: v" + libpm.NABO_VERSION + " / v" + libpm.POINTMATCHER_VERSION + " / v" + libpm.WRAPPER_VERSION + "\n(libnabo / libpointmatcher / libpm-wrapper)");
    }

    /**
     * Returns true if the point vec3 is inside the area defined by boxMin->boxMax, inclusive. Otherwise returns false.
     * @param point Vector3 position to check
     * @param boxMin Bottom corner of the box
     * @param boxMax Top corner of the box
     * @return True if point is in the box, false otherwise
     */
    public static bool PointInBox(Vector3 point, Vector3 boxMin, Vector3 boxMax)
    {
        // All bounds are inclusive and each axis is tested on its own, so boxMin must not exceed
        // boxMax on any axis or nothing ever matches.
        bool xClause = ((point.x >= boxMin.x) && (point.x <= boxMax.x));
        bool yClause = ((point.y >= boxMin.y) && (point.y <= boxMax.y));
        bool zClause = ((point.z >= boxMin.z) && (point.z <= boxMax.z));

        return xClause && yClause && zClause;
    }

    /**
     * Using two DataPoints objects of matching sizes, test their ICP transformation
     *
     * @param reference Reference DataPoints
     * @param reading Reading DataPoints
     * @param reading_out Reading out DataPoints
     * @return PM transformation matrix
     */
    public static SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t TestIcpTransformation(PM.DataPoints reference, PM.DataPoints reading, out PM.DataPoints reading_out)
    {

        // reading_out is a copy of reading, so applying T to it leaves reading in place for its
        // saved file.
        reading_out = new PM.DataPoints();
        foreach (string name in new string[] { "x", "y", "z", "pad" })
        {
            reading_out.addFeature(name, reading.getFeatureCopyByName(name));
        }

        PM.ICP icp = new PM.ICP();
        icp.setDefault();

        // The process call takes reading first and reference second; T maps the reading onto the
        // reference.
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t T = icp.process(reading, reference);

        icp.transformations.apply(reading_out, T);

        // The three files are written to the working directory on every call and overwrite earlier
        // runs.
        reference.save("test_reference.vtk");
        reading.save("test_reading.vtk");
        reading_out.save("test_reading_out.vtk");

        return T;
    }

    /**
     * Register the reading upon the reference.
     *
     * @param reference_filename PLY filename for the reference matrix
     * @param reading_filename PLY filename for the reading matrix
     */
    public static void IcpSimple(string reference_filename, string reading_filename)
    {

        PM.DataPoints reference = PM.DataPoints.load(reference_filename);
        PM.DataPoints reading = PM.DataPoints.load(reading_filename);
        // The reading is loaded twice so that reading_out can be transformed while reading keeps
        // its original positions for the saved file.
        PM.DataPoints reading_out = PM.DataPoints.load(reading_filename);

        // Setup ICP
        PM.ICP icp = new PM.ICP();
        icp.setDefault();

        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t T = icp.process(reading, reference);

        icp.transformations.apply(reading_out, T);

        reference.save("simple_reference.vtk");
        reading.save("simple_reading.vtk");
        reading_out.save("simple_reading_out.vtk");

        // The converted transform is discarded; the method's only results are the saved files.
        RegTransform rt = RegConverter.MatrixToRegTransform(T, Time.realtimeSinceStartup);
    }

    /**
     * Register the reading upon the reference.
     *
     * @param reference Reference DataPoints
     * @param reading Reading DataPoints
     * @return PM transformation matrix
     */
    public static SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t GetIcpTransformation(PM.DataPoints reference, PM.DataPoints reading)
    {

        // Setup ICP
        PM.ICP icp = new PM.ICP();
        icp.setDefault();

        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t T = icp.process(reading, reference);

        return T;
    }

    /**
     * Given a list of 3D vectors, maps y->z to create a Dictionary for clusters.
     *
     * @param sortedList Sorted list of vectors
     * @return Dictionary of pairs, without duplicate keys or values
     */
    public static Dictionary<int, int> DictFromList(List<Vector3> sortedList)
    {

        Dictionary<int, int> subsetDict = new Dictionary<int, int>();

        foreach (Vector3 vec in sortedList)
        {
            int a = (int)vec.y;
            int b = (int)vec.z;

            // Ensure no duplicates
            if (!subsetDict.ContainsKey(a) && !subsetDict.ContainsValue(b))
            {
                subsetDict.Add(a, b);
            }
        }

        return subsetDict;
    }

    /**
     * Returns the angle on the range [0, 180] by removing negative values and repeatedly
     * removing 180 until the angle is in the expected range.
     *
     * @param angle The angle to normalise
     * @return The angle as described above
     */
    public static float NormaliseAngle(float angle)
    {
        angle = Mathf.Abs(angle);
        // Example: -200 becomes 200, then 20. The result is in [0, 180], with 180 kept as is.
        while (angle > 180)
        {
            angle = angle - 180;
        }
        return angle;
    }

    /**
     * Set the score for a transform to its upright tilt in the Y axis.
     *
     * @param rt The transform to score
     * @return A value, valid range 0-180, for how close to upright this transform is
     */
    public static float ScoreByUpright(RegTransform rt)
    {
        float returnVal = -1;

        // Create a dummy object at 0,0,0
        GameObject go = new GameObject();
        go.transform.position = Vector3.zero;
        // With the object at the origin and no parent, only the rotation affects its up vector.
        go.transform.localRotation = rt.rotation;

        // Angle between dummy up and world up
        returnVal = Vector3.Angle(go.transform.up, Vector3.up);

        // Tidy up
        Destroy(go);

        return NormaliseAngle(returnVal);
    }

    /**
     * Score a clusters two vertex lists in coarse -> fine order by haussdorf distance
     *
     * @param fine Search cluster to compare against
     * @param coarse Cluster whose vertices are tested
     * @param transformation transform to apply
     * @return Summed squared closest distance per coarse vertex
     */
    public static float ScoreByHaussdorfAvg(RegSearchCluster fine, RegCluster coarse, Matrix4x4 transformation)
    {
        int coarseCount = coarse.vertices.Count;
        // coarseCount of 0 makes the sum 0, and 0 / 0 gives NaN rather than throwing.
        return (ScoreByHaussdorfSum(fine, coarse, transformation) / coarseCount);
    }

    /**
      * Score a clusters two vertex lists in coarse -> fine order by haussdorf distance
      *
      * @param fine Search cluster to compare against
      * @param coarse Cluster whose vertices are tested
      * @param transformation transform to apply
      * @return Sum of squared closest distances between the two clusters
      */
    public static float ScoreByHaussdorfSum(RegSearchCluster fine, RegCluster coarse, Matrix4x4 transformation)
    {
        int coarseCount = coarse.vertices.Count;
        int fineCount = fine.Total();

        // The coarse cluster must not have more vertices than the fine cluster.
        if (coarseCount > fineCount)
        {
            throw new UnityException("Cannot calculate Haussdorf distance. Coarse vertex count exceeds fine vertex count.");
        }

        float returnVal = 0;

        for (int i = 0; i < coarseCount; i++)
        {
            float closestDist = fine.FindClosestDistance(coarse.vertices[i], transformation);
            // Distances are squared before summing, so a single far-off vertex dominates the
            // score.
            returnVal += Mathf.Pow(closestDist, 2);
        }

        return returnVal;
    }
}
