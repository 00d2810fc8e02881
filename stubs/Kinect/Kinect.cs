// Stand-in for the Kinect v2 device: the SDK's KinectSensor and FrameDescription, and the Unity
// source managers (DepthSourceManager, ColorSourceManager, InfraredSourceManager). Each call reads
// the latest frame from the folder named by KINECT_FRAMES (default stubs/Kinect/frames):
// depth.raw (512 x 424 little-endian ushort millimetres), color.png and infrared.png.
using System;
using System.IO;
using StbImageSharp;
using UnityEngine;

namespace Windows.Kinect
{
    public class KinectSensor
    {
        public bool IsOpen { get; private set; }

        public static KinectSensor GetDefault() { return new KinectSensor(); }

        public void Open() { IsOpen = true; }
    }

    public class FrameDescription
    {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
    }

    static class Frames
    {
        public static string Path(string file)
        {
            return System.IO.Path.Combine(Environment.GetEnvironmentVariable("KINECT_FRAMES") ?? "stubs/Kinect/frames", file);
        }

        public static Texture2D Texture(string file)
        {
            ImageResult image = ImageResult.FromMemory(File.ReadAllBytes(Path(file)), ColorComponents.RedGreenBlueAlpha);
            Color32[] colors = new Color32[image.Width * image.Height];
            for (int i = 0; i < colors.Length; i++)
            {
                // PNG rows run from the top, texture rows from the bottom.
                int x = i % image.Width, y = image.Height - 1 - i / image.Width;
                int p = (x + y * image.Width) * 4;
                colors[i] = new Color32(image.Data[p], image.Data[p + 1], image.Data[p + 2], image.Data[p + 3]);
            }
            Texture2D texture = new Texture2D(image.Width, image.Height);
            texture.SetPixels32(0, 0, image.Width, image.Height, colors);
            return texture;
        }
    }
}

public class DepthSourceManager : MonoBehaviour
{
    /** The depth frame's size, or null when there is no frame. */
    public Windows.Kinect.FrameDescription GetFrameDescription()
    {
        return File.Exists(Windows.Kinect.Frames.Path("depth.raw")) ? new Windows.Kinect.FrameDescription { Width = 512, Height = 424 } : null;
    }

    public ushort[] GetData()
    {
        byte[] bytes = File.ReadAllBytes(Windows.Kinect.Frames.Path("depth.raw"));
        ushort[] data = new ushort[512 * 424];
        for (int i = 0; i < data.Length && 2 * i + 1 < bytes.Length; i++)
        {
            data[i] = (ushort)(bytes[2 * i] | bytes[2 * i + 1] << 8);
        }
        return data;
    }
}

public class ColorSourceManager : MonoBehaviour
{
    public Texture2D GetColorTexture() { return Windows.Kinect.Frames.Texture("color.png"); }
}

public class InfraredSourceManager : MonoBehaviour
{
    public Texture2D GetInfraredTexture() { return Windows.Kinect.Frames.Texture("infrared.png"); }
}
