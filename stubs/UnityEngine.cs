// Stand-in for the Unity engine, with only the members that the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Returns a new Transform and ignores every argument, unlike Unity, which returns a copy
		/// of original at that position and rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new Transform();
	}
	public class MonoBehaviour : Object {}
	public class GUISkin : Object {}
	public class Texture : Object {}
	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public bool active = true;
		public string tag;
		public AudioSource audio = new();
		public Animation animation = new();
		public Renderer renderer = new();
		public GameObject() => scene.Add(this);
		/// <summary>
		/// Also matches inactive objects, unlike Unity, whose Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
	}
	public class Transform : GameObject {}
	public class AudioSource { public void Play() {} }
	public class Animation
	{
		public string clip;
		public void Play(string name) => clip = name;
		public void Stop() => clip = null;
	}
	public class Renderer { public Material material = new(); }
	public class Material { public Color color; public Texture mainTexture; }
	public record struct Color(float r, float g, float b);
	public record struct Vector3(float x, float y, float z);
	public record struct Rect(float x, float y, float width, float height);
	public struct Quaternion { public static Quaternion identity; }
	public enum ScaleMode { ScaleToFit }
	public class TextAsset : Object { public string text; }
	public static class Resources { public static Object Load(string path) => new TextAsset { text = new System.IO.StreamReader(typeof(Resources).Assembly.GetManifestResourceStream(path)).ReadToEnd() }; }
	public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }
	public static class GUI
	{
		public static GUISkin skin;
		public static string click;
		public static List<string> drawn = new();
		public delegate void WindowFunction(int id);
		public static Rect Window(int id, Rect rect, WindowFunction function, string text) { function(id); return rect; }
		public static bool Button(Rect rect, string text) { drawn.Add(text); return text == click; }
		public static bool Button(Rect rect, Texture image) => Button(rect, image.name);
		public static void TextArea(Rect rect, string text) => drawn.Add(text);
		public static void DrawTexture(Rect rect, Texture image, ScaleMode mode) => drawn.Add(image.name);
	}
}
