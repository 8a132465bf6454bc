// Stand-in for Unity's rendering types, with no drawing: cameras (a plain perspective projection
// for WorldToScreenPoint), lights, renderers, textures, sprites, meshes, particle systems, text
// meshes, and the immediate-mode GUI, whose last frame is kept for the host's screen print.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Camera.main finds the object tagged MainCamera. GUI calls only append text lines to
	/// GUI.drawn, which the frame loop clears just before OnGUI.
	/// </summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;
		public float fieldOfView = 60;
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go != null ? go.GetComponent<Camera>() : null;
			}
		}
		public static Camera current { get { return main; } }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float f = Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float z = v.z == 0 ? 1e-5f : v.z;
			return new Vector3(Screen.width / 2f + v.x * f / z, Screen.height / 2f + v.y * f / z, v.z);
		}
	}

	public class Light : Behaviour
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		internal byte[] data;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// The bytes are kept without decoding, so width and height keep their constructor values,
		/// whereas Unity decodes the image and resizes the texture.
		/// </summary>
		public bool LoadImage(byte[] bytes) { data = bytes; return bytes != null && bytes.Length > 0; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		internal override void CopyInternals() { vertices = (Vector3[])vertices.Clone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		internal bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class ParticleSystemRenderer : Renderer
	{
		public Mesh mesh;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public static class GUI
	{
		internal static readonly List<string> drawn = new List<string>();
		public static int depth;
		public static void Label(Rect position, string text) { drawn.Add("label " + text); }
		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + (image != null ? image.name : "none") + " at " + position); }
	}
}
