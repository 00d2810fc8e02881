/*
 * Supplies the shared fixture and the sensor tests. The Shared state collection disables parallel
 * runs because the working directory, KINECT_FRAMES, standard output, the scene and the cluster
 * list belong to the whole process. WorkingDirectoryTests gives each test a fresh temporary
 * directory as both working directory and sensor folder, and resets the player loop. On Dispose it
 * restores the previous directory and clears the variable; xUnit builds one instance per test and
 * disposes it afterwards. SensorTests writes a synthetic 512 x 424 depth frame, two 2 x 2 images
 * and PLY files into that directory. It then drives RegKinect, the RegHelper ICP helpers and a
 * RegRegistrar coroutine pumped frame by frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// Tests that use process-wide state (working directory, KINECT_FRAMES, standard output, the scene,
/// the cluster list) run one at a time.
[CollectionDefinition("Shared state", DisableParallelization = true)]
public class SharedStateCollection { }

/// Runs in a new temporary working directory that is also the KINECT_FRAMES folder, with an empty scene.
[Collection("Shared state")]
public class WorkingDirectoryTests : IDisposable
{
    /// <summary>
    /// Read during field initialisation, before the constructor switches directories, so Dispose
    /// can return to it.
    /// </summary>
    readonly string home = Directory.GetCurrentDirectory();
    /// <summary>
    /// A new Guid per instance, formatted N as 32 hex digits, so each test gets its own directory.
    /// </summary>
    protected readonly string dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));

    public WorkingDirectoryTests()
    {
        Directory.CreateDirectory(dir);
        // Relative paths in the tests, such as default.csv and the vtk files, resolve here.
        Directory.SetCurrentDirectory(dir);
        Environment.SetEnvironmentVariable("KINECT_FRAMES", dir);
        PlayerLoop.Reset();
    }

    public void Dispose()
    {
        // Restores the directory saved at construction and removes the variable, so later code
        // sees neither.
        Directory.SetCurrentDirectory(home);
        Environment.SetEnvironmentVariable("KINECT_FRAMES", null);
    }

    /// What the action writes to standard output.
    internal static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter text = new StringWriter();
        Console.SetOut(text);
        // The finally restores the console writer even when the action throws; the exception then
        // propagates and the captured text is not returned.
        try { action(); } finally { Console.SetOut(console); }
        return text.ToString();
    }
}

/// The Unity scripts' work that reaches the sensor, the files and the player loop.
[Collection("Shared state")]
public class SensorTests : WorkingDirectoryTests
{
    static void WritePly(string file, IEnumerable<Vector3> points)
    {
        var lines = points.Select(p => p.x + " " + p.y + " " + p.z).ToList();
        // An ASCII PLY header declaring exactly as many vertices as the x y z lines that follow.
        File.WriteAllText(file, "ply\nformat ascii 1.0\nelement vertex " + lines.Count + "\nproperty float x\nproperty float y\nproperty float z\nend_header\n" + string.Join("\n", lines) + "\n");
    }

    /// A 512 x 424 depth frame: a 21 x 21 square at 800 mm in the middle, a 6 x 6 square at 800 mm
    /// to its right and an 8 x 8 square at 872 mm (beyond the cutoff) to its left; 0 elsewhere.
    static void WriteFrames(string dir)
    {
        byte[] depth = new byte[512 * 424 * 2];
        // Fills a size x size square with one depth value, two bytes per pixel, in a frame 512
        // pixels wide.
        void Square(int x0, int y0, int size, ushort mm)
        {
            for (int y = y0; y < y0 + size; y++)
                for (int x = x0; x < x0 + size; x++)
                    BitConverter.GetBytes(mm).CopyTo(depth, 2 * (x + y * 512));
        }
        // Spans x 246 to 266 and y 202 to 222, 441 pixels; the next two squares cover 36 and 64
        // pixels.
        Square(246, 202, 21, 800);
        Square(300, 202, 6, 800);
        Square(200, 202, 8, 872);
        File.WriteAllBytes(Path.Combine(dir, "depth.raw"), depth);

        // 2 x 2 textures: red bottom left, then green, blue, white.
        Texture2D texture = new Texture2D(2, 2);
        // SetPixels32 fills rows from the bottom, so (0, 0) is red, (1, 0) green, (0, 1) blue and
        // (1, 1) white, as the texture asserts check.
        texture.SetPixels32(0, 0, 2, 2, new Color32[] { new Color32(255, 0, 0, 255), new Color32(0, 255, 0, 255), new Color32(0, 0, 255, 255), new Color32(255, 255, 255, 255) });
        File.WriteAllBytes(Path.Combine(dir, "color.png"), texture.EncodeToPNG());
        // The infrared image is the same picture.
        File.WriteAllBytes(Path.Combine(dir, "infrared.png"), texture.EncodeToPNG());
    }

    [Fact]
    public void InitialiseNeedsAllThreeManagers()
    {
        GameObject partial = new GameObject("Partial");
        partial.AddComponent<DepthSourceManager>();
        partial.AddComponent<InfraredSourceManager>();
        // Partial holds only two of the three managers; the error must name the missing
        // ColorSourceManager.
        UnityException e = Assert.Throws<UnityException>(() => RegKinect.Initialise("Partial", false));
        Assert.Contains("ColorSourceManager", e.Message);
    }

    [Fact]
    public void SensorReadingsBecomeCloudsTexturesAndClusters()
    {
        Player.Setup();
        RegKinect.Initialise("KinectDataReceiver", false);
        // Before any frame files exist, the readers return null.
        Assert.Null(RegKinect.SensorToDataPoints());
        Assert.Null(RegKinect.SensorToRgbTexture());
        WriteFrames(dir);

        Assert.Equal(512, RegKinect.getFrameDescription().Width);
        Assert.Equal(424, RegKinect.getFrameDescription().Height);
        // One point per pixel, zero-depth pixels included.
        Assert.Equal(512u * 424u, RegKinect.SensorToDataPoints().getNbPoints());
        Texture2D color = RegKinect.SensorToRgbTexture();
        Assert.Equal(1f, color.GetPixel(0, 0).r);
        Assert.Equal(1f, color.GetPixel(1, 0).g);
        Assert.Equal(1f, RegKinect.SensorToInfraredTexture().GetPixel(0, 1).b);

        Vector3 min = new Vector3(-65, -10, -220), max = new Vector3(65, 20, -175);
        // The two 800 mm squares and the 872 mm one lie in the box (z -200 and -218).
        PM.DataPoints ipp = RegKinect.SensorToIpp(-220, min, max);
        // All three squares fall inside the box: 441 + 36 + 64 = 541 points.
        Assert.Equal(441u + 36u + 64u, ipp.getNbPoints());
        float[] x = RegConverter.MatrixToArray(ipp.getFeatureCopyByName("x"));
        float[] z = RegConverter.MatrixToArray(ipp.getFeatureCopyByName("z"));
        Assert.Contains(-200f, z);
        // The 6 x 6 square starts at column 300, 44 columns right of column 256; scaled by 200 /
        // 220 that is x = 40.
        Assert.Contains((300 - 256) * 200f / 220f, x);

        // Bounds are in pixel columns and rows, with depth between -801 and -799, which takes just
        // the two 800 mm squares, 441 + 36 points.
        PM.DataPoints partial = RegKinect.PartialSensorToDataPoints(new Vector3(0, 0, -801), new Vector3(512, 424, -799));
        Assert.Equal(441u + 36u, partial.getNbPoints());

        // Same cut as SensorToIpp, clustered with 30 and 5; each square becomes one cluster.
        PM.DataPoints clustered = RegKinect.BuildIppClusterList(-220, min, max, 30, 5);
        Assert.Equal(ipp.getNbPoints(), clustered.getNbPoints());
        Assert.Equal(3, RegClusterList.list.Count);
        // The 36-point cluster falls below 50 vertices and the 64-point one lies at z -218, beyond
        // -215, so only the large square remains, with max z -200.
        RegClusterList.Trim(50, -215);
        RegClusterList.Sort();
        Assert.Equal(new[] { 441 }, RegClusterList.list.Select(c => c.vertices.Count));
        Assert.Equal(-200f, RegClusterList.list[0].max.z);

        // Without the box every pixel, zero depth included, is clustered: 512 * 424 = 217088
        // vertices in all.
        PM.DataPoints all = RegKinect.BuildClusterList(30, 5);
        Assert.Equal(512u * 424u, all.getNbPoints());
        Assert.Equal(512 * 424, RegClusterList.list.Sum(c => c.vertices.Count));

        RegKinect.Initialise("KinectDataReceiver", true);
        // With the flag true, the same cut returns two more points than before.
        Assert.Equal(ipp.getNbPoints() + 2, RegKinect.SensorToIpp(-220, min, max).getNbPoints());
        RegKinect.Ping();
    }

    [Fact]
    public void DepthMapsConvertRawOrFlippedAndScaled()
    {
        // A 2 x 2 map in row order: column 0 then 1 of row 0, then of row 1.
        ushort[] depth = { 4001, 8, 12, 16 };
        // With the last argument true, x is the column and z the raw depth.
        PM.DataPoints raw = RegKinect.DepthMapToDataPoints(depth, 2, 2, true);
        Assert.Equal(new[] { 0f, 1f, 0f, 1f }, RegConverter.MatrixToArray(raw.getFeatureCopyByName("x")));
        Assert.Equal(new[] { 4001f, 8f, 12f, 16f }, RegConverter.MatrixToArray(raw.getFeatureCopyByName("z")));
        PM.DataPoints projected = RegKinect.DepthMapToDataPoints(depth, 2, 2);
        // Projected, x is 2 minus the column and y is 2 minus the row; z is minus a quarter of the
        // depth for 8, 12 and 16, and -1000 for 4001.
        Assert.Equal(new[] { 2f, 1f, 2f, 1f }, RegConverter.MatrixToArray(projected.getFeatureCopyByName("x")));
        Assert.Equal(new[] { 2f, 2f, 1f, 1f }, RegConverter.MatrixToArray(projected.getFeatureCopyByName("y")));
        Assert.Equal(new[] { -1000f, -2f, -3f, -4f }, RegConverter.MatrixToArray(projected.getFeatureCopyByName("z")));
    }

    [Fact]
    public void IcpHelpersRegisterAndWriteTheirFiles()
    {
        List<Vector3> figure = HelperTests.Figure();
        Quaternion turn = Quaternion.Euler(0, -15, 0);
        // The figure is turned 15 degrees about y the other way and shifted, so the recovered
        // transform is expected to turn +15.
        List<Vector3> moved = figure.Select(p => turn * p + new Vector3(0.5f, 0, -0.3f)).ToList();

        var T = RegHelper.GetIcpTransformation(HelperTests.Cloud(figure), HelperTests.Cloud(moved));
        RegTransform rt = RegConverter.MatrixToRegTransform(T, 0);
        Assert.InRange(rt.rotation.eulerAngles.y, 14.9f, 15.1f);

        PM.DataPoints reading = HelperTests.Cloud(moved);
        // The aligned reading comes back as a new object, and point 5 sits on the figure's point 5
        // within 0.01; the three test_ vtk files land in the working directory.
        RegHelper.TestIcpTransformation(HelperTests.Cloud(figure), reading, out PM.DataPoints readingOut);
        Assert.NotSame(reading, readingOut);
        float[] x = RegConverter.MatrixToArray(readingOut.getFeatureCopyByName("x"));
        Assert.InRange(x[5], figure[5].x - 0.01f, figure[5].x + 0.01f);
        Assert.True(File.Exists("test_reference.vtk") && File.Exists("test_reading.vtk") && File.Exists("test_reading_out.vtk"));

        WritePly("reference.ply", figure);
        WritePly("reading.ply", moved);
        RegHelper.IcpSimple("reference.ply", "reading.ply");
        string[] lines = File.ReadAllLines("simple_reading_out.vtk");
        // The first coordinate line follows the POINTS header of the VTK file; its x must match
        // the figure's first point.
        string[] first = lines[Array.FindIndex(lines, l => l.StartsWith("POINTS")) + 1].Split(' ');
        Assert.InRange(float.Parse(first[0]), figure[0].x - 0.01f, figure[0].x + 0.01f);
        Assert.True(File.Exists("simple_reference.vtk") && File.Exists("simple_reading.vtk"));
        // A missing PLY file surfaces as an exception of some type.
        Assert.ThrowsAny<Exception>(() => RegHelper.IcpSimple("missing.ply", "reading.ply"));
    }

    [Fact]
    public void TryRegisterRegistersTheSensorReadingAndLogsTheMatrix()
    {
        Player.Setup();
        RegKinect.Initialise("KinectDataReceiver", false);
        WriteFrames(dir);
        WritePly("square.ply", new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 1) });
        // The 4 x 4 result is logged in the DebugLogMatrix format, which gives the value count in
        // parentheses.
        string log = Capture(() => RegKinect.TryRegister("square.ply", null));
        Assert.Contains("(16 values)", log);
        Assert.True(File.Exists("test_reading_out.vtk"));
    }

    [Fact]
    public void DebugLogsPrintTheirText()
    {
        var m = PM.mapArrayToMatrix(Enumerable.Range(0, 6).Select(i => (float)i).ToArray(), 2, 3);
        string matrix = Capture(() => RegHelper.DebugLogMatrix(m, "T"));
        // The matrix is filled column by column, so row 0 reads 0 2 4 and row 1 reads 1 3 5, each
        // with one decimal.
        Assert.Contains("T (6 values):\n0.0 2.0 4.0 \n1.0 3.0 5.0 \n", matrix);
        // A start two seconds back makes the printed duration begin with 2.
        string time = Capture(() => RegHelper.DebugLogTimeSinceFloat(Time.realtimeSinceStartup - 2, "Took "));
        Assert.StartsWith("Took 2", time);
        string version = Capture(RegHelper.DebugLogVersion);
        Assert.Contains("libpm libraries: v1.0.0-stand-in / v1.0.0-stand-in / v1.0.0", version);
    }

    [Fact]
    public void RegistrarFindsTheTurnAboutY()
    {
        File.WriteAllText("icp.yaml", string.Format(BindingTests.IcpYaml, "0.8", "40"));
        List<Vector3> figure = HelperTests.Figure();
        Quaternion turn = Quaternion.Euler(0, -60, 0);
        RegCluster actual = new RegCluster();
        // The figure is turned -60 degrees about y and moved to z -200, so the registrar should
        // find a turn near 60.
        foreach (Vector3 p in figure) actual.Add(turn * p + new Vector3(-40, 10, -200));
        PM.DataPoints mesh = HelperTests.Cloud(figure);

        RegRegistrar registrar = new GameObject("Registrar").AddComponent<RegRegistrar>();
        // Clear, then Setup, then the coroutine; IsRegistering is already true right after
        // StartCoroutine.
        registrar.Clear();
        registrar.Setup();
        registrar.StartCoroutine(registrar.RegisterMeshAgainstActual("icp.yaml", mesh, RegConverter.DataPointsToSearchCluster(mesh, 1.2f), actual));
        Assert.True(registrar.IsRegistering());
        // Frames are pumped until nothing is pending, at most 100, so a stalled coroutine fails
        // the next assertion instead of hanging.
        for (int frame = 0; frame < 100 && PlayerLoop.Pending; frame++) PlayerLoop.Frame();

        Assert.False(registrar.IsRegistering());
        Assert.InRange(registrar.bestRotationByY.rotation.eulerAngles.y, 55, 65);
    }
}
