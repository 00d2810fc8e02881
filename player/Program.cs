using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;


/**
 * The start: does Unity's part for the experiment. Builds the scene, runs frames at about 60 a second and turns
 * each line typed on standard input into one key pressed for one frame. A line waits while a capture runs. At the
 * end of input it runs on until no coroutine or Invoke is pending, then exits.
 */
public static class Player
{
    /**
     * Build the scene: one KinectDataReceiver holding the three source managers, RegRegistrar and Experiment.
     *
     * @return The KinectDataReceiver object
     */
    public static GameObject Setup()
    {
        GameObject receiver = new GameObject("KinectDataReceiver");
        receiver.AddComponent<DepthSourceManager>();
        receiver.AddComponent<ColorSourceManager>();
        receiver.AddComponent<InfraredSourceManager>();
        receiver.AddComponent<RegRegistrar>();
        receiver.AddComponent<Experiment>();
        return receiver;
    }

    /**
     * Run frames until input ends and nothing is pending.
     *
     * @param input One key (a, c, k, s, r) per line
     * @param frameMilliseconds Pause between frames
     */
    public static void Run(TextReader input, int frameMilliseconds)
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            for (string line = input.ReadLine(); line != null; line = input.ReadLine())
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        while (!lines.IsCompleted || PlayerLoop.Pending)
        {
            string line = null;
            if (!PlayerLoop.Running)
            {
                lines.TryTake(out line);
            }

            if (Enum.TryParse(line?.Trim(), true, out KeyCode key))
            {
                PlayerLoop.Frame(key);
            }
            else
            {
                PlayerLoop.Frame();
            }
            Thread.Sleep(frameMilliseconds);
        }
    }

    public static void Main()
    {
        Setup();
        Run(Console.In, 16);
    }
}
