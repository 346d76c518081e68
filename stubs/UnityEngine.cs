// Stand-in for the Unity engine, which is not rebuilt here: it holds only the members that src/
// calls, plays the scripts one frame a call (Engine.Frame) and, in place of a renderer, prints
// one line a control that they draw and one line a camera.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
				Engine.Call(component, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool loaded;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }
	public class Transform { public Vector3 position; }
	public enum CameraClearFlags { Skybox, Nothing }
	public class Camera : Component { public CameraClearFlags clearFlags; }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }
	public class MultilineAttribute : Attribute { }
	public class GUILayoutOption { internal float? width; }
	public enum KeyCode { Space }
	public enum EventType { MouseDown, MouseDrag, Repaint }
	public class Event { public static Event current = new Event(); public EventType type; }
	public struct Vector2 { }
	public struct Vector3 { public float x, y, z; }
	public struct Color { public float r, g, b, a; }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen
	{
		public const int width = 1024, height = 768;
	}

	public static class Time
	{
		public const float deltaTime = 0.1f;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}

	public static class Input
	{
		internal static bool space;
		internal static float wheel;

		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Space && space; }
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? wheel : 0; }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Color color;
		public static int depth;

		/// <summary>
		/// drawing is false in the input event's pass; buttons counts this pass's buttons, and
		/// click names the one pressed.
		/// </summary>
		internal static bool drawing, dragged;
		internal static int buttons, click;
		internal static float dragX, dragY;

		internal static void Draw(string line, string style)
		{
			if (!drawing)
				return;
			if (style != null)
				line += " (" + style + ")";
			if (color.a < 1)
				line += " alpha " + color.a.ToString("0.00", CultureInfo.InvariantCulture);
			Console.WriteLine(line.Replace("\n", "\\n"));
		}

		public static void Label(Rect position, Texture image) { Draw("label [" + image.name + "]", null); }
		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, string style) { Draw("label " + text, style); }
		public static void DrawTexture(Rect position, Texture image) { Draw("texture [" + image.name + "]", null); }
		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		/// <summary>
		/// A button of no width is neither drawn nor clicked.
		/// </summary>
		public static bool Button(Rect position, string text, string style)
		{
			buttons++;
			if (position.width == 0)
				return false;
			Draw("button " + buttons + ": " + text, style);
			return !drawing && buttons == click;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw(FormattableString.Invariant($"window \"{text}\" at {clientRect.x},{clientRect.y}"), null);
			dragged = false;
			func(id);
			if (dragged)
			{
				clientRect.x += dragX;
				clientRect.y += dragY;
			}
			return clientRect;
		}

		public static void DragWindow() { dragged = !drawing; }
	}

	public static class GUILayout
	{
		public static void Space(float pixels) { }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.Label(new Rect(), image); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(new Rect(), text, null); }
		public static void Label(string text, string style, params GUILayoutOption[] options) { GUI.Label(new Rect(), text, style); }
		public static bool Button(string text, params GUILayoutOption[] options) { return Button(text, null, options); }

		/// <summary>
		/// A Width option fixes the button's width; layout is not worked out here, so without one
		/// the button is 100 wide.
		/// </summary>
		public static bool Button(string text, string style, params GUILayoutOption[] options)
		{
			float? width = options.LastOrDefault(option => option.width != null)?.width;
			return GUI.Button(new Rect(0, 0, width ?? 100, 20), text, style);
		}

		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption { width = width }; }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}

	public static class GUILayoutUtility
	{
		/// <summary>
		/// Layout is not worked out here, so the last control's rect is a placeholder 100 wide.
		/// </summary>
		public static Rect GetLastRect() { return new Rect(0, 0, 100, 20); }
	}

	/// <summary>
	/// The engine's loop: the scene is the game objects made so far.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();

		/// <summary>
		/// Plays one frame with one line of input: "", "space", "wheel D", "click N" or
		/// "drag DX DY". A click or a drag runs OnGUI once for the event, drawing nothing, before
		/// the pass that draws.
		/// </summary>
		public static void Frame(string input)
		{
			string[] words = input.Split(' ');
			Input.space = words[0] == "space";
			Input.wheel = words[0] == "wheel" ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
			GUI.click = words[0] == "click" ? int.Parse(words[1]) : 0;
			GUI.dragX = words[0] == "drag" ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
			GUI.dragY = words[0] == "drag" ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0;
			Console.WriteLine("-- frame " + input);

			List<Component> components = scene.SelectMany(gameObject => gameObject.components).ToList();
			foreach (Component component in components.Where(component => !component.loaded))
			{
				component.loaded = true;
				Call(component, "Awake");
				Call(component, "Main");
				Call(component, "Start");
			}
			foreach (Component component in components)
				Call(component, "Update");
			if (words[0] == "click" || words[0] == "drag")
				GUIPass(components, words[0] == "click" ? EventType.MouseDown : EventType.MouseDrag);
			GUIPass(components, EventType.Repaint);
			foreach (Camera camera in components.OfType<Camera>())
			{
				Vector3 position = camera.transform.position;
				Console.WriteLine(FormattableString.Invariant($"camera {camera.gameObject.name} at ({position.x}, {position.y}, {position.z}) clear {camera.clearFlags}"));
			}
		}

		static void GUIPass(List<Component> components, EventType type)
		{
			Event.current.type = type;
			GUI.drawing = type == EventType.Repaint;
			GUI.buttons = 0;
			foreach (Component component in components)
			{
				GUI.color = new Color { r = 1, g = 1, b = 1, a = 1 };
				Call(component, "OnGUI");
			}
		}

		/// <summary>
		/// Calls the message methodName on component when its class has it, public or not.
		/// </summary>
		internal static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
