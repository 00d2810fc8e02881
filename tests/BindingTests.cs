/*
 * Tests for the point-matching binding: matrices crossing it column by column, the fixed-value
 * marshalling entry points, clouds with their features and VTK and PLY files, the errors raised by
 * bad files, and ICP aligning a turned and moved copy of a test shape back onto it, with defaults
 * and with YAML settings. The helpers build clouds from three per-axis rows, make and turn the
 * shape, and measure how far a cloud is from the expected coordinates. Every file is written under
 * a fresh temporary directory.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// The libpm binding, through the proxies in PM.cs and libpm_wrap.cs.
public class BindingTests
{
    /// <summary>
    /// Values fill the matrix column by column, so with 3 rows the value at index 5 lands at row 2,
    /// column 1, as the first test checks.
    /// </summary>
    static SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t Matrix(float[] values, int rows, int columns)
    {
        return PM.mapArrayToMatrix(values, rows, columns);
    }

    /// <summary>
    /// xyz holds one row per axis, all of the same length, and point i is (xyz[0][i], xyz[1][i],
    /// xyz[2][i]); empty rows give a cloud with no points.
    /// </summary>
    static PM.DataPoints Cloud(float[][] xyz)
    {
        return HelperTests.Cloud(Enumerable.Range(0, xyz[0].Length).Select(i => new UnityEngine.Vector3(xyz[0][i], xyz[1][i], xyz[2][i])).ToList());
    }

    /// An asymmetric curved patch with a ridge, about 10 across.
    static float[][] Shape()
    {
        var x = new System.Collections.Generic.List<float>();
        var y = new System.Collections.Generic.List<float>();
        var z = new System.Collections.Generic.List<float>();
        // 15 by 12 gives 180 points with x from 0 to 9.8 and y from 0 to 8.8; for example i = 10,
        // j = 6 gives z = 8 - 3 + 2 = 7, the 2 raising the j = 6 row into the ridge.
        for (int i = 0; i < 15; i++)
        {
            for (int j = 0; j < 12; j++)
            {
                x.Add(i * 0.7f);
                y.Add(j * 0.8f);
                z.Add(0.08f * i * i - 0.05f * j * i + (j == 6 ? 2f : 0f));
            }
        }
        return new[] { x.ToArray(), y.ToArray(), z.ToArray() };
    }

    /// The shape turned by degrees about Y, then moved by (dx, dy, dz).
    static float[][] Turned(float[][] p, double degrees, float dx, float dy, float dz)
    {
        // The turn keeps y and mixes x with z: at 90 degrees, c = 0 and s = 1, so (1, 0, 0)
        // becomes (0, 0, -1) before the offset is added.
        double a = degrees * Math.PI / 180;
        float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
        int n = p[0].Length;
        var q = new[] { new float[n], new float[n], new float[n] };
        for (int i = 0; i < n; i++)
        {
            q[0][i] = c * p[0][i] + s * p[2][i] + dx;
            q[1][i] = p[1][i] + dy;
            q[2][i] = -s * p[0][i] + c * p[2][i] + dz;
        }
        return q;
    }

    /// <summary>
    /// The result is the largest difference in any single coordinate over all points, not a
    /// Euclidean distance, and points are compared by index, so expected must hold at least as many
    /// points as the cloud.
    /// </summary>
    static float MaxDistance(PM.DataPoints cloud, float[][] expected)
    {
        float max = 0;
        string[] names = { "x", "y", "z" };
        for (int d = 0; d < 3; d++)
        {
            float[] row = RegConverter.MatrixToArray(cloud.getFeatureCopyByName(names[d]));
            for (int i = 0; i < row.Length; i++)
            {
                max = Math.Max(max, Math.Abs(row[i] - expected[d][i]));
            }
        }
        return max;
    }

    /// <summary>
    /// A new GUID-named directory on each call keeps equal file names from different tests apart;
    /// the directories are left in place afterwards.
    /// </summary>
    static string Temp(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "libpm-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    /// <summary>
    /// string.Format fills {0} with the outlier-filter ratio and {1} with the maximum iteration
    /// count; any literal brace added to this YAML must be doubled, or Format throws.
    /// </summary>
    internal const string IcpYaml = "readingDataPointsFilters:\n  - IdentityDataPointsFilter\nreferenceDataPointsFilters:\n  - IdentityDataPointsFilter\nmatcher:\n  KDTreeMatcher:\n    knn: 1\noutlierFilters:\n  - TrimmedDistOutlierFilter:\n      ratio: {0}\nerrorMinimizer:\n  PointToPointErrorMinimizer\ntransformationCheckers:\n  - CounterTransformationChecker:\n      maxIterationCount: {1}\n  - DifferentialTransformationChecker:\n      minDiffRotErr: 0.001\n      minDiffTransErr: 0.01\n      smoothLength: 4\ninspector:\n  NullInspector\nlogger:\n  NullLogger\n";

    [Fact]
    public void MatricesCrossTheBindingColumnByColumn()
    {
        float[] values = Enumerable.Range(0, 12).Select(i => (float)i).ToArray();
        var m = Matrix(values, 3, 4);
        Assert.Equal(3, PM.getMatrixRows(m));
        Assert.Equal(4, PM.getMatrixColumns(m));
        Assert.Equal(values, RegConverter.MatrixToArray(m));
        // (row 2, col 1) holds 1 * 3 + 2; the accessors take col first.
        Assert.Equal(5f, PM.getMatrixValueSafe(m, 1, 2));
        Assert.Equal(5f, PM.getMatrixValueCoeff(m, 1, 2));
        Assert.Equal(5f, PM.getMatrixValueRef(m, 1, 2));
        // Columns run 0 to 3 and rows 0 to 2, so column 4 and row 3 are each one past the end.
        Assert.ThrowsAny<Exception>(() => PM.getMatrixValueSafe(m, 4, 0));
        Assert.ThrowsAny<Exception>(() => PM.getMatrixValueSafe(m, 0, 3));
        // A native error is thrown once, then the next call runs clean.
        Assert.Equal(11f, PM.getMatrixValueSafe(m, 3, 2));

        // The view reads the matrix's own storage in column order, so item 7 holds 7; own is a
        // 3-item array, and wrapping its cast pointer again reads the same item.
        floatArray view = floatArray.frompointer(PM.mapMatrixToArrayReturn(m));
        Assert.Equal(7f, view.getitem(7));
        floatArray own = new floatArray(3);
        own.setitem(2, 4.5f);
        Assert.Equal(4.5f, own.getitem(2));
        Assert.Equal(4.5f, floatArray.frompointer(own.cast()).getitem(2));
    }

    [Fact]
    public void MarshallingSelfTestsGiveTheFixedMatrix()
    {
        float[] expected = Enumerable.Range(0, 12).Select(i => (float)i).ToArray();
        float[] basic = new float[12];
        // Both fill a caller-supplied array of 12; the third entry point returns a pointer that is
        // read through floatArray instead.
        PM.mapMatrixToArrayTestBasic(basic);
        Assert.Equal(expected, basic);
        float[] pointer = new float[12];
        PM.mapMatrixToArrayTestPointer(pointer);
        Assert.Equal(expected, pointer);
        floatArray returned = floatArray.frompointer(PM.mapMatrixToArrayTestReturn());
        Assert.Equal(expected, Enumerable.Range(0, 12).Select(returned.getitem).ToArray());
        // Prints the 12 values on one line of the native standard output.
        PM.cout_array(PM.mapMatrixToArrayTestReturn());
    }

    [Fact]
    public void CloudsKeepTheirFeaturesAndSaveAndLoad()
    {
        // Since the rows are per axis, the points are (1, 4, -7), (2, 5, -8) and (3, 6, -9), the
        // three lines expected after POINTS.
        float[][] xyz = { new[] { 1f, 2f, 3f }, new[] { 4f, 5f, 6f }, new[] { -7f, -8f, -9f } };
        PM.DataPoints cloud = Cloud(xyz);
        Assert.Equal(3u, cloud.getNbPoints());
        Assert.Equal(xyz[1], RegConverter.MatrixToArray(cloud.getFeatureCopyByName("y")));
        // The cloud carries a pad row of ones beside x, y and z; reading an absent feature throws,
        // and so does adding a 1 by 1 feature to a cloud of 3 points.
        Assert.Equal(new[] { 1f, 1f, 1f }, RegConverter.MatrixToArray(cloud.getFeatureCopyByName("pad")));
        Assert.ThrowsAny<Exception>(() => cloud.getFeatureCopyByName("w"));
        Assert.ThrowsAny<Exception>(() => cloud.addFeature("w", Matrix(new[] { 1f }, 1, 1)));

        string vtk = Temp("x.vtk");
        cloud.save(vtk);
        string[] lines = File.ReadAllLines(vtk);
        Assert.StartsWith("# vtk DataFile", lines[0]);
        int points = Array.FindIndex(lines, l => l.StartsWith("POINTS "));
        Assert.Equal("POINTS 3 float", lines[points]);
        Assert.Equal(new[] { "1 4 -7", "2 5 -8", "3 6 -9" }, lines.Skip(points + 1).Take(3));
        // Saving with a .csv extension throws, while .vtk writes the text file checked above.
        Assert.ThrowsAny<Exception>(() => cloud.save(Temp("x.csv")));

        string ply = Temp("model.ply");
        // nx comes before x, so x reads the second number of each vertex line (1.5 and -1):
        // columns are matched by property name, and the face element after the vertices is passed
        // over.
        File.WriteAllText(ply, "ply\nformat ascii 1.0\ncomment two vertices and a face\nelement vertex 2\nproperty float nx\nproperty float x\nproperty float y\nproperty float z\nelement face 1\nproperty list uchar int vertex_indices\nend_header\n9 1.5 2 3\n9 -1 -2 -3.25\n3 0 1 1\n");
        PM.DataPoints loaded = PM.DataPoints.load(ply);
        Assert.Equal(2u, loaded.getNbPoints());
        Assert.Equal(new[] { 1.5f, -1f }, RegConverter.MatrixToArray(loaded.getFeatureCopyByName("x")));
        Assert.Equal(new[] { 3f, -3.25f }, RegConverter.MatrixToArray(loaded.getFeatureCopyByName("z")));
        Assert.Equal(new[] { 1f, 1f }, RegConverter.MatrixToArray(loaded.getFeatureCopyByName("pad")));
    }

    [Fact]
    public void LoadingABadFileThrowsTheNativeMessage()
    {
        // The native error text reaches the managed exception and names the file.
        Exception missing = Assert.ThrowsAny<Exception>(() => PM.DataPoints.load(Temp("missing.ply")));
        Assert.Contains("missing.ply", missing.Message);
        string binary = Temp("binary.ply");
        // The binary format is rejected, as are a header that promises two vertices with only one
        // given and a file without a PLY header.
        File.WriteAllText(binary, "ply\nformat binary_little_endian 1.0\nelement vertex 1\nproperty float x\nend_header\n");
        Assert.ThrowsAny<Exception>(() => PM.DataPoints.load(binary));
        string shortPly = Temp("short.ply");
        File.WriteAllText(shortPly, "ply\nformat ascii 1.0\nelement vertex 2\nproperty float x\nproperty float y\nproperty float z\nend_header\n1 2 3\n");
        Assert.ThrowsAny<Exception>(() => PM.DataPoints.load(shortPly));
        string csv = Temp("cloud.csv");
        File.WriteAllText(csv, "1,2,3\n");
        Assert.ThrowsAny<Exception>(() => PM.DataPoints.load(csv));
    }

    [Fact]
    public void IcpCarriesTheReadingBackOntoTheReference()
    {
        float[][] shape = Shape();
        PM.DataPoints reference = Cloud(shape);
        // The reading is the shape turned 20 degrees about Y and moved by (0.5, -0.3, 0.4); T
        // carries the reading onto the reference, so its rotation is the opposite turn.
        PM.DataPoints reading = Cloud(Turned(shape, 20, 0.5f, -0.3f, 0.4f));
        PM.ICP icp = new PM.ICP();
        icp.setDefault();

        var T = icp.process(reading, reference);
        Assert.Equal(4, PM.getMatrixRows(T));
        // The inverse turn about Y: cos 20 on the diagonal, -sin 20 at (row 0, col 2).
        Assert.InRange(PM.getMatrixValueSafe(T, 0, 0), Math.Cos(Math.PI / 9) - 0.01, Math.Cos(Math.PI / 9) + 0.01);
        Assert.InRange(PM.getMatrixValueSafe(T, 2, 0), -Math.Sin(Math.PI / 9) - 0.01, -Math.Sin(Math.PI / 9) + 0.01);
        // apply moves the points of reading in place, so MaxDistance then compares it directly
        // with the untouched shape.
        icp.transformations.apply(reading, T);
        Assert.InRange(MaxDistance(reading, shape), 0, 0.01f);

        // Started from a transformation near the answer, the result still includes it.
        PM.DataPoints again = Cloud(Turned(shape, 20, 0.5f, -0.3f, 0.4f));
        float[] start = RegConverter.MatrixToArray(T);
        // The 4 by 4 matrix is read column by column, so index 12 is row 0 of column 3, the x
        // translation, nudged here by 0.2.
        start[12] += 0.2f;
        var T2 = icp.process(again, reference, Matrix(start, 4, 4));
        icp.transformations.apply(again, T2);
        Assert.InRange(MaxDistance(again, shape), 0, 0.01f);

        // A 3 by 3 start matrix, a reading with no points and a 3 by 3 transformation to apply
        // each throw.
        Assert.ThrowsAny<Exception>(() => icp.process(reading, reference, Matrix(new float[9], 3, 3)));
        Assert.ThrowsAny<Exception>(() => icp.process(Cloud(new[] { new float[0], new float[0], new float[0] }), reference));
        Assert.ThrowsAny<Exception>(() => icp.transformations.apply(reading, Matrix(new float[9], 3, 3)));
    }

    [Fact]
    public void IcpSettingsComeFromYaml()
    {
        float[][] shape = Shape();
        PM.DataPoints reference = Cloud(shape);
        PM.ICP icp = new PM.ICP();

        string oneStep = Temp("one.yaml");
        // With maxIterationCount 1 the run stops after one iteration, and the reading is left more
        // than 0.05 from the shape.
        File.WriteAllText(oneStep, string.Format(IcpYaml, "0.8", "1"));
        icp.loadFromYaml(oneStep);
        PM.DataPoints reading = Cloud(Turned(shape, 20, 0.5f, -0.3f, 0.4f));
        icp.transformations.apply(reading, icp.process(reading, reference));
        Assert.True(MaxDistance(reading, shape) > 0.05f);

        string full = Temp("full.yaml");
        File.WriteAllText(full, string.Format(IcpYaml, "0.8", "40"));
        // Loading on the same ICP object replaces the one-iteration settings, and 40 iterations
        // bring the reading within 0.01.
        icp.loadFromYaml(full);
        reading = Cloud(Turned(shape, 20, 0.5f, -0.3f, 0.4f));
        icp.transformations.apply(reading, icp.process(reading, reference));
        Assert.InRange(MaxDistance(reading, shape), 0, 0.01f);

        Assert.ThrowsAny<Exception>(() => icp.loadFromYaml(Temp("missing.yaml")));
        string bad = Temp("bad.yaml");
        // An unclosed flow sequence fails to parse, and a ratio of 1.5 is refused even though the
        // rest of the YAML is valid.
        File.WriteAllText(bad, "outlierFilters: [ {TrimmedDistOutlierFilter: {ratio: 0.8}\n");
        Assert.ThrowsAny<Exception>(() => icp.loadFromYaml(bad));
        File.WriteAllText(bad, string.Format(IcpYaml, "1.5", "40"));
        Assert.ThrowsAny<Exception>(() => icp.loadFromYaml(bad));
    }

    [Fact]
    public void VersionsArriveAsWholeStrings()
    {
        Assert.Equal("1.0.0", libpm.WRAPPER_VERSION);
        Assert.Equal(10000, libpm.WRAPPER_VERSION_INT);
        Assert.Equal("1.0.0-stand-in", libpm.POINTMATCHER_VERSION);
        Assert.Equal("1.0.0-stand-in", libpm.NABO_VERSION);
    }
}
