// Stand-in for the Unity engine's colours and Texture2D: pixels kept as Color32 with the origin at
// the bottom left like Unity's, PNG encoding through StbImageWriteSharp.
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red { get { return new Color(1, 0, 0); } }

        public static implicit operator Color32(Color c)
        {
            return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
        }

        static byte Byte(float f) { return (byte)System.Math.Round(System.Math.Clamp(f, 0, 1) * 255); }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Texture2D : Object
    {
        readonly Color32[] pixels;

        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        /** The pixel at column x, row y counted from the bottom. */
        public Color GetPixel(int x, int y)
        {
            Color32 c = pixels[x + y * width];
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        /** Fills the block of blockWidth x blockHeight pixels from (x, y), row by row from the bottom. */
        public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                System.Array.Copy(colors, j * blockWidth, pixels, x + (y + j) * width, blockWidth);
            }
        }

        public byte[] EncodeToPNG()
        {
            byte[] rgba = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // PNG rows run from the top.
                    Color32 c = pixels[x + (height - 1 - y) * width];
                    int i = (x + y * width) * 4;
                    rgba[i] = c.r; rgba[i + 1] = c.g; rgba[i + 2] = c.b; rgba[i + 3] = c.a;
                }
            }
            using MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(rgba, width, height, ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }
    }
}
