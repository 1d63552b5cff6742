// Stands in for Unity's textures: pixels kept in memory, PNG through StbImageSharp and StbImageWriteSharp.
using System;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine {
	public class Texture : Object {
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	// Row 0 is the bottom of the image, as in Unity.
	public class Texture2D : Texture {
		internal Color[] pixels;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color) {
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }

		public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, pixels.Length); }

		/// <summary>
		/// Empty in this stub, while Unity uploads the pixel changes to the GPU here.
		/// </summary>
		public void Apply() { }

		public byte[] EncodeToPNG() {
			byte[] data = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					Color c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * 4;
					data[i] = Byte(c.r);
					data[i + 1] = Byte(c.g);
					data[i + 2] = Byte(c.b);
					data[i + 3] = Byte(c.a);
				}
			return Png(data, width, height);
		}

		public bool LoadImage(byte[] data) {
			ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = image.Width;
			height = image.Height;
			pixels = new Color[width * height];
			byte[] d = image.Data;
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) {
					int i = (y * width + x) * 4;
					pixels[(height - 1 - y) * width + x] = new Color(d[i] / 255f, d[i + 1] / 255f, d[i + 2] / 255f, d[i + 3] / 255f);
				}
			return true;
		}

		internal static byte Byte(float v) { return (byte)Math.Round(Mathf.Clamp(v, 0, 1) * 255); }

		internal static byte[] Png(byte[] rgba, int width, int height) {
			using (MemoryStream ms = new MemoryStream()) {
				new ImageWriter().WritePng(rgba, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms);
				return ms.ToArray();
			}
		}
	}
}
