// Stands in for Unity's 3D scene parts (Renderer, Material, Mesh, Camera), with no rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Renderer : Component {
		Material _material;
		public bool enabled = true;

		public Material material {
			get {
				// The first use makes a blank material, while Unity clones the renderer's shared
				// material on first access.
				if ((object)_material == null) _material = new Material();
				return _material;
			}
		}

		// World box of the mesh bounds, scaled and moved by the transform; rotation is ignored.
		public Bounds bounds {
			get {
				MeshFilter mf = GetComponent<MeshFilter>();
				Bounds b = mf && mf.mesh ? mf.mesh.bounds : new Bounds(Vector3.zero, Vector3.one);
				Vector3 s = transform.localScale;
				Vector3 c = new Vector3(b.center.x * s.x, b.center.y * s.y, b.center.z * s.z);
				Vector3 size = new Vector3(Math.Abs(b.size.x * s.x), Math.Abs(b.size.y * s.y), Math.Abs(b.size.z * s.z));
				return new Bounds(transform.position + c, size);
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object {
		internal readonly OrderedDictionary<string, Texture> slots = new OrderedDictionary<string, Texture>();

		public Texture mainTexture {
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture(string propertyName, Texture texture) { slots[propertyName] = texture; }

		public Texture GetTexture(string propertyName) {
			Texture t;
			return slots.TryGetValue(propertyName, out t) ? t : null;
		}
	}

	public class Mesh : Object {
		/// <summary>
		/// A new mesh spans a unit box here, while in Unity an empty mesh has zero-size bounds.
		/// </summary>
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class MeshCollider : Component { }

	// Perspective camera: left-handed, looks along local +z, euler applied z, then x, then y.
	public class Camera : Component {
		public float fieldOfView = 60;

		public static Camera main {
			get {
				// The first camera not destroyed is taken, with no tag check, unlike Unity, which
				// looks for an enabled camera tagged MainCamera.
				foreach (Component c in Player.components) if (c is Camera && !c.destroyed) return (Camera)c;
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 p = Rotate(position - transform.position, false);
			float t = Tan(), aspect = (float)Screen.width / Screen.height;
			float nx = p.x / (p.z * t * aspect), ny = p.y / (p.z * t);
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float t = Tan(), aspect = (float)Screen.width / Screen.height, d = position.z;
			float nx = position.x / Screen.width * 2 - 1, ny = position.y / Screen.height * 2 - 1;
			return transform.position + Rotate(new Vector3(nx * d * t * aspect, ny * d * t, d), true);
		}

		float Tan() { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); }

		// toWorld: R = Ry * Rx * Rz; otherwise its inverse.
		Vector3 Rotate(Vector3 v, bool toWorld) {
			Vector3 e = transform.eulerAngles * Mathf.Deg2Rad;
			if (toWorld) return Ry(Rx(Rz(v, e.z), e.x), e.y);
			return Rz(Rx(Ry(v, -e.y), -e.x), -e.z);
		}

		static Vector3 Rx(Vector3 v, float a) {
			float c = Mathf.Cos(a), s = Mathf.Sin(a);
			return new Vector3(v.x, c * v.y - s * v.z, s * v.y + c * v.z);
		}

		static Vector3 Ry(Vector3 v, float a) {
			float c = Mathf.Cos(a), s = Mathf.Sin(a);
			return new Vector3(c * v.x + s * v.z, v.y, c * v.z - s * v.x);
		}

		static Vector3 Rz(Vector3 v, float a) {
			float c = Mathf.Cos(a), s = Mathf.Sin(a);
			return new Vector3(c * v.x - s * v.y, s * v.x + c * v.y, v.z);
		}
	}
}
