/*
 * Drives the Experiment behaviour end to end. Each test builds the scene with Player.Setup and
 * feeds Player.Run single-key commands. It then reads back the default.csv rows and the points,
 * colour and infrared files written in the working directory. The base class constructor runs
 * first, so the temporary directory already exists and is current when this constructor copies the
 * figure data and the sample capture into it. Rows and Cell read the CSV by header name, so the
 * assertions don't depend on column order.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// The start: Experiment end to end, in the scene the player builds, on the sample capture.
[Collection("Shared state")]
public class ExperimentTests : WorkingDirectoryTests
{
    /// <summary>
    /// Folder of the copied capture; a test may overwrite its depth.raw before Player.Setup reads
    /// it.
    /// </summary>
    readonly string frames;

    /// The data files and the sample capture, copied into the working directory.
    public ExperimentTests()
    {
        // Climbs parent directories until one holds data_flying; at the filesystem root
        // GetDirectoryName returns null and Path.Combine then throws ArgumentNullException.
        string root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "data_flying"))) root = Path.GetDirectoryName(root);
        foreach (string file in new[] { "data_chinchilla/chinchilla.yaml", "data_chinchilla/chinchilla_accu96_base00.ply", "data_flying/flying.yaml", "data_flying/flying_accu96_centerbase00_notail.ply", "stubs/Kinect/frames/depth.raw", "stubs/Kinect/frames/color.png", "stubs/Kinect/frames/infrared.png" })
        {
            // File.Copy neither creates folders nor overwrites, so the subfolder is made first,
            // and the fresh per-test directory keeps copies from clashing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
            File.Copy(Path.Combine(root, file), Path.Combine(dir, file));
        }
        frames = Path.Combine(dir, "stubs/Kinect/frames");
        // Replaces the value the base constructor set, so the sensor reads the sample capture
        // instead of the empty working directory.
        Environment.SetEnvironmentVariable("KINECT_FRAMES", frames);
    }

    static string[] Rows()
    {
        // A missing file gives zero rows, so a test fails on its row count instead of an
        // exception.
        return File.Exists("default.csv") ? File.ReadAllLines("default.csv") : new string[0];
    }

    static string Cell(string header, string row, string key)
    {
        // Plain comma split, so cells must not contain commas; an unknown key gives index -1 and
        // an IndexOutOfRangeException.
        return row.Split(',')[Array.IndexOf(header.Split(','), key)];
    }

    static bool Files()
    {
        return File.Exists("points.vtk") && File.Exists("color.png") && File.Exists("infrared.png");
    }

    [Fact]
    public void KeyKAppendsAMeasuredRowAndSavesTheFiles()
    {
        Player.Setup();
        Player.Run(new StringReader("k\n"), 0);

        string[] rows = Rows();
        // Header line plus exactly one measured row.
        Assert.Equal(2, rows.Length);
        Assert.StartsWith("timestamp,localTimestring,minIntensity,", rows[0]);
        // Colour blocks (51, 102, 204) and (153, 153, 153); infrared blocks 102 and 204 grey.
        Assert.Equal(0.4667f, float.Parse(Cell(rows[0], rows[1], "minIntensity")), 3);
        Assert.Equal(0.6f, float.Parse(Cell(rows[0], rows[1], "maxIntensity")), 3);
        Assert.Equal((48786 * 1.4f / 3 + 48081 * 0.6f) / 96867, float.Parse(Cell(rows[0], rows[1], "meanIntensity")), 3);
        Assert.Equal(0.8f, float.Parse(Cell(rows[0], rows[1], "maxValue")), 3);
        Assert.Equal(0.2f, float.Parse(Cell(rows[0], rows[1], "minDark")), 3);
        Assert.Equal((5148 * 0.4f + 5192 * 0.8f) / 10340, float.Parse(Cell(rows[0], rows[1], "meanInfrared")), 3);
        // Each of the four figures must have registered with an error from 0 to 10 and a positive
        // point count.
        foreach (string figure in new[] { "BLUE_CHINCHILLA", "WHITE_CHINCHILLA", "BLUE_FLYING", "WHITE_FLYING" })
        {
            Assert.InRange(float.Parse(Cell(rows[0], rows[1], figure + "_error")), 0, 10);
            Assert.True(int.Parse(Cell(rows[0], rows[1], figure + "_points")) > 0);
        }
        Assert.True(Files());
    }

    [Fact]
    public void KeysRSAndCChooseRowsAndFiles()
    {
        Player.Setup();
        // The commands split the work: r appends a row without files, s saves the files without a
        // row, and c does neither, so the count stays at two throughout.
        Player.Run(new StringReader("r\n"), 0);
        Assert.Equal(2, Rows().Length);
        Assert.False(File.Exists("points.vtk") || File.Exists("color.png") || File.Exists("infrared.png"));

        Player.Run(new StringReader("s\n"), 0);
        Assert.Equal(2, Rows().Length);
        Assert.True(Files());

        // Deleted so the c check sees only what c itself writes.
        foreach (string file in new[] { "points.vtk", "color.png", "infrared.png" }) File.Delete(file);
        Player.Run(new StringReader("c\n"), 0);
        Assert.Equal(2, Rows().Length);
        Assert.False(File.Exists("points.vtk") || File.Exists("color.png") || File.Exists("infrared.png"));
    }

    [Fact]
    public void AutoModeCapturesOnceThenIsCancelled()
    {
        // With a zero duration the auto run ends after its first capture; ten frames give it time
        // to cancel, and its message is read from captured standard output.
        Player.Setup().GetComponent<Experiment>().AUTO_DURATION_MINUTES = 0;
        string log = Capture(() =>
        {
            Player.Run(new StringReader("a\n"), 0);
            for (int i = 0; i < 10; i++) PlayerLoop.Frame();
        });
        Assert.Equal(2, Rows().Length);
        Assert.Contains("AUTO cancelled", log);
    }

    [Fact]
    public void AFigureMissingFromTheDepthFrameGetsTheWorstError()
    {
        // Clear the columns where the white flying figure stands (X = 50).
        byte[] depth = File.ReadAllBytes(Path.Combine(frames, "depth.raw"));
        // Depth pixels are two bytes each in a 512-wide frame, so pixel (x, y) starts at byte 2 *
        // (x + 512 * y); for (290, 0) that is bytes 580 and 581.
        for (int y = 0; y < 424; y++)
            for (int x = 290; x < 340; x++)
                depth[2 * (x + y * 512)] = depth[2 * (x + y * 512) + 1] = 0;
        // Written before Player.Setup, which then reads the altered frame.
        File.WriteAllBytes(Path.Combine(frames, "depth.raw"), depth);

        Player.Setup();
        Player.Run(new StringReader("r\n"), 0);

        string[] rows = Rows();
        // With no depth at the figure, its error is reported as 360 and its point count as the
        // word error, while the other figures still register.
        Assert.Equal("360", Cell(rows[0], rows[1], "WHITE_FLYING_error"));
        Assert.Equal("error", Cell(rows[0], rows[1], "WHITE_FLYING_points"));
        Assert.InRange(float.Parse(Cell(rows[0], rows[1], "BLUE_FLYING_error")), 0, 10);
        Assert.True(int.Parse(Cell(rows[0], rows[1], "WHITE_CHINCHILLA_points")) > 0);
    }
}
