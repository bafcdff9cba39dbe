// Stands in for the game engine's cameras, lights, renderers, animators, immediate-mode GUI
// settings and named assets. Nothing is drawn.
using System;

namespace UnityEngine
{
	public enum DepthTextureMode { None, Depth }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public DepthTextureMode depthTextureMode;

		// Perspective onto the screen: pixels from the bottom left, z = depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float focal = Screen.height / 2f / (float)Math.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
			return new Vector3(Screen.width / 2f + p.x / p.z * focal, Screen.height / 2f + p.y / p.z * focal, p.z);
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Canvas : Behaviour
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Animator : Behaviour
	{
		public string lastTrigger;

		public void SetTrigger(string name) { lastTrigger = name; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;

		// Nothing is drawn, so a shader's settings go nowhere.
		public void SetColor(string name, Color value) { }
		public void SetFloat(string name, float value) { }
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Shader : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public enum TextAnchor { UpperLeft, LowerRight }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
	}
}
