// Stand-in for UnityEngine's built-in components and assets the game uses: Camera (orthographic), Screen,
// Physics.Raycast over BoxColliders, Input (set by the start program each frame), renderers, textures,
// sprites, TextMesh, GUI, Animation (clips play for a fixed simulated time, then apply the end state the
// scene declares), AudioSource (records what it played). Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Settable here with a fixed default size; in Unity both are read-only and report the real
		/// window.
		/// </summary>
		public static int width { get; set; } = 1136;
		public static int height { get; set; } = 640;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		/// <summary>
		/// The direction is kept as given here; Unity's Ray normalizes it.
		/// </summary>
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	/// <summary>An orthographic camera looking along +z; orthographicSize is half the view height in world units.</summary>
	public class Camera : Behaviour
	{
		internal static readonly List<Camera> allCameras = new List<Camera>();
		public float orthographicSize = 3.2f;

		public Camera() { allCameras.Add(this); }

		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in allCameras)
					if (!c.destroyed && c.gameObject.activeInHierarchy && c.enabled)
					{
						if (c.tag == "MainCamera") return c;
						// With no enabled camera tagged MainCamera this falls back to the first
						// active, enabled one; Unity's Camera.main then gives null.
						if (first == null) first = c;
					}
				return first;
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - 0.5f) * 2 * HalfWidth, c.y + (p.y - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2 * HalfWidth) + 0.5f) * Screen.width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}

		public Vector3 ScreenPointToWorld(Vector3 p)
		{
			return ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, 0));
		}

		/// <summary>
		/// The ray starts at the camera's z, ignoring p.z; Unity's orthographic ray starts on the
		/// near clip plane.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenPointToWorld(p), new Vector3(0, 0, 1)); }
	}

	public static class Physics
	{
		/// <summary>The nearest active, enabled BoxCollider along the ray (+z); hitInfo.transform is null on a miss.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (BoxCollider box in EngineLoop.colliders)
			{
				if (box.destroyed || !box.enabled || !box.gameObject.activeInHierarchy) continue;
				Vector3 s = box.transform.lossyScale;
				Vector3 centre = box.transform.position + Vector3.Scale(s, box.center);
				Vector3 half = new Vector3(Math.Abs(box.size.x * s.x) / 2, Math.Abs(box.size.y * s.y) / 2, Math.Abs(box.size.z * s.z) / 2);
				if (Math.Abs(ray.origin.x - centre.x) > half.x || Math.Abs(ray.origin.y - centre.y) > half.y) continue;
				// A box holding the origin is hit at distance 0 here; Unity's Raycast does not
				// detect colliders containing the origin.
				float distance = Math.Max(0, centre.z - half.z - ray.origin.z);
				if (centre.z + half.z < ray.origin.z || distance > maxDistance || distance >= best) continue;
				best = distance;
				hitInfo = new RaycastHit { transform = box.transform, collider = box, distance = distance };
			}
			return hitInfo.transform != null;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public int fingerId { get; set; }
	}

	/// <summary>Holds the touches and mouse state the start program sets for one frame.</summary>
	public static class Input
	{
		static Touch[] touches = new Touch[0];
		static bool mouseUp;
		public static Vector3 mousePosition { get; private set; }

		public static void SetFrame(Touch[] frameTouches, bool mouseButtonUp, Vector3 mouse)
		{
			touches = frameTouches ?? new Touch[0];
			mouseUp = mouseButtonUp;
			mousePosition = mouse;
		}

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// Only button 0 reports here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center = Vector3.zero;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		Color[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.white;
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public bool Resize(int newWidth, int newHeight) { width = newWidth; height = newHeight; pixels = new Color[newWidth * newHeight]; return true; }
		/// <summary>
		/// Does nothing here; Unity's Apply uploads the pixels to the GPU.
		/// </summary>
		public void Apply() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, name = texture.name };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		Sprite current;
		public Sprite sprite { get { return current; } set { current = value; material.mainTexture = value == null ? null : value.texture; } }
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
	}

	public static class GUI
	{
		/// <summary>
		/// Always false here; Unity's returns true on the frame the button is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
	}

	public class AnimationClip : Object
	{
		public float length = 0.5f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> playedClips = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) { playedClips.Add(clip); }
	}

	/// <summary>
	/// A clip plays for its length in simulated time; while it plays, the curve the scene declared for that clip name
	/// (SetCurve) gets the played fraction, 0 to 1, every frame; when it ends, the declared end state (SetEndState) is
	/// applied. A clip with neither moves nothing. Unknown names play as a blank clip.
	/// </summary>
	public class Animation : Behaviour
	{
		public static float defaultLength = 0.5f;
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		readonly Dictionary<string, Action<Transform>> endStates = new Dictionary<string, Action<Transform>>();
		readonly Dictionary<string, Action<Transform, float>> curves = new Dictionary<string, Action<Transform, float>>();
		readonly Queue<string> queued = new Queue<string>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public string playing { get; private set; }
		float remaining, length;

		public bool isPlaying { get { return playing != null; } }

		public void SetEndState(string clipName, Action<Transform> endState) { endStates[clipName] = endState; }

		public void SetCurve(string clipName, Action<Transform, float> curve) { curves[clipName] = curve; }

		public void AddClip(AnimationClip newClip, string newName)
		{
			clips[newName] = newClip;
			if (clip == null) clip = newClip;
		}

		public bool Play() { return clip == null ? false : Play(NameOf(clip)); }

		public bool Play(string animation)
		{
			queued.Clear();
			Begin(animation);
			// Returns true even for an unknown name; Unity's Play returns false when there is no
			// such clip.
			return true;
		}

		void Begin(string animation)
		{
			playing = animation;
			remaining = length = clips.TryGetValue(animation, out AnimationClip c) && c != null ? c.length : defaultLength;
			Sample(0);
		}

		void Sample(float fraction)
		{
			if (curves.TryGetValue(playing, out Action<Transform, float> curve)) curve(transform, fraction);
		}

		public void PlayQueued(string animation)
		{
			if (isPlaying) queued.Enqueue(animation); else Play(animation);
		}

		public void Stop() { playing = null; queued.Clear(); }

		string NameOf(AnimationClip c)
		{
			foreach (KeyValuePair<string, AnimationClip> pair in clips) if (pair.Value == c) return pair.Key;
			return c.name;
		}

		internal void Advance(float dt)
		{
			if (playing == null) return;
			remaining -= dt;
			Sample(remaining > 1e-5f ? 1 - remaining / length : 1);
			if (remaining > 1e-5f) return;
			string ended = playing;
			playing = null;
			if (endStates.TryGetValue(ended, out Action<Transform> endState)) endState(transform);
			if (queued.Count > 0) Begin(queued.Dequeue());
		}

		internal override void EngineEnable() { if (playAutomatically && clip != null) Play(); }
	}
}
