// Stands in for Unity's immediate-mode GUI: one OnGUI pass a frame, taps on buttons, draws kept for a PNG of the screen.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class GUI {
		struct Draw {
			public Rect rect, clip, uv;
			public Texture2D texture;
			public int depth;
		}

		static List<Draw> draws = new List<Draw>();
		static readonly Stack<(Vector2, Rect)> views = new Stack<(Vector2, Rect)>();
		static Vector2 offset;
		static Rect clip;
		static bool tapUsed;

		public static int depth;
		public static GUISkin skin = new GUISkin();

		internal static void Begin() {
			draws = new List<Draw>();
			views.Clear();
			offset = Vector2.zero;
			clip = new Rect(0, 0, Screen.width, Screen.height);
			tapUsed = false;
		}

		// True once, in the release frame, for the first button holding both the press and the release.
		public static bool Button(Rect position, string text) {
			Rect r = Intersect(Move(position), clip);
			if (tapUsed || Input.upFrame != Player.frame || !r.Contains(Input.press) || !r.Contains(Input.release)) return false;
			tapUsed = true;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) {
			DrawTextureWithTexCoords(position, image, new Rect(0, 0, 1, 1));
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) {
			if (!image) return;
			draws.Add(new Draw { rect = Move(position), clip = clip, uv = texCoords, texture = image as Texture2D, depth = depth });
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Mathf.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Mathf.Max(0, viewRect.height - position.height));
			views.Push((offset, clip));
			Rect p = Move(position);
			clip = Intersect(p, clip);
			offset = new Vector2(p.x - scrollPosition.x, p.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() { (offset, clip) = views.Pop(); }

		static Rect Move(Rect r) { return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height); }

		static Rect Intersect(Rect a, Rect b) {
			float x = Mathf.Max(a.xMin, b.xMin), y = Mathf.Max(a.yMin, b.yMin);
			return new Rect(x, y, Mathf.Max(0, Mathf.Min(a.xMax, b.xMax) - x), Mathf.Max(0, Mathf.Min(a.yMax, b.yMax) - y));
		}

		// Black screen, then the draws (higher depth first), each texture scaled into its rect.
		internal static void Save(string path) {
			int w = Screen.width, h = Screen.height;
			byte[] canvas = new byte[w * h * 4];
			for (int i = 3; i < canvas.Length; i += 4) canvas[i] = 255;
			Dictionary<Texture2D, byte[]> rgba = new Dictionary<Texture2D, byte[]>();
			foreach (Draw d in draws.OrderByDescending(d => d.depth)) {
				Texture2D t = d.texture;
				if (!t || t.width == 0 || t.height == 0 || d.rect.width <= 0 || d.rect.height <= 0) continue;
				byte[] src;
				if (!rgba.TryGetValue(t, out src)) rgba[t] = src = Bytes(t);
				Blit(canvas, w, h, d, src);
			}
			File.WriteAllBytes(path, Texture2D.Png(canvas, w, h));
		}

		static byte[] Bytes(Texture2D t) {
			byte[] b = new byte[t.pixels.Length * 4];
			for (int i = 0; i < t.pixels.Length; i++) {
				Color c = t.pixels[i];
				b[i * 4] = Texture2D.Byte(c.r);
				b[i * 4 + 1] = Texture2D.Byte(c.g);
				b[i * 4 + 2] = Texture2D.Byte(c.b);
				b[i * 4 + 3] = Texture2D.Byte(c.a);
			}
			return b;
		}

		// Nearest texel for each pixel whose centre is in the clipped rect, blended by its alpha.
		static void Blit(byte[] canvas, int w, int h, Draw d, byte[] src) {
			Texture2D t = d.texture;
			Rect c = Intersect(Intersect(d.rect, d.clip), new Rect(0, 0, w, h));
			int x0 = (int)System.Math.Ceiling(c.xMin - 0.5f), x1 = (int)System.Math.Ceiling(c.xMax - 0.5f);
			int y0 = (int)System.Math.Ceiling(c.yMin - 0.5f), y1 = (int)System.Math.Ceiling(c.yMax - 0.5f);
			if (x1 <= x0) return;
			int[] tx = new int[x1 - x0];
			for (int x = x0; x < x1; x++)
				tx[x - x0] = Mathf.Clamp(Mathf.FloorToInt((d.uv.x + (x + 0.5f - d.rect.x) / d.rect.width * d.uv.width) * t.width), 0, t.width - 1);
			for (int y = y0; y < y1; y++) {
				float v = d.uv.y + (1 - (y + 0.5f - d.rect.y) / d.rect.height) * d.uv.height;
				int row = Mathf.Clamp(Mathf.FloorToInt(v * t.height), 0, t.height - 1) * t.width;
				for (int x = x0; x < x1; x++) {
					int s = (row + tx[x - x0]) * 4, i = (y * w + x) * 4, a = src[s + 3];
					for (int k = 0; k < 3; k++) canvas[i + k] = (byte)((src[s + k] * a + canvas[i + k] * (255 - a) + 127) / 255);
				}
			}
		}
	}

	// Kept so the game can clear button backgrounds; they have no effect on the output.
	public class GUISkin {
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUIStyleState {
		public Texture2D background;
	}
}
