// A stand-in for the Unity engine, written for this project from what its scripts call; it is not
// Unity's code. The GUI is a text screen of 1000 x 600 pixels: each control prints a line, and the
// example hands in the key and the click of each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public enum KeyCode { None, Escape }

	public static class Screen {
		public static int width = 1000;
		public static int height = 600;
	}

	public static class Input {
		// Set by the example for each frame; the click is in pixels from the top left, like GUI rects.
		public static KeyCode keyDown;
		public static (float x, float y)? click;

		public static bool GetKeyDown(KeyCode key){
			return key == keyDown;
		}
	}

	public static class Application {
		public static bool quitAsked;

		public static void Quit(){
			Console.WriteLine("Application.Quit: the application quits");
			quitAsked = true;
		}
	}

	// Kept in PlayerPrefs.txt in the working directory, a key, a tab and the value on each line.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(kv => kv[0], kv => kv[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue){
			return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
		}
		public static string GetString(string key, string defaultValue){
			return values.TryGetValue(key, out string v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value){
			SetString(key, "" + value);
		}
		public static void SetString(string key, string value){
			values[key] = value;
			Save();
		}
		public static void DeleteAll(){
			values.Clear();
			Save();
		}
		static void Save(){
			File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + kv.Value));
		}
	}

	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();

		public virtual void SetActive(bool value){
			activeSelf = value;
		}
		public virtual T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Texture {
		public string name;
	}

	public class GUITexture : Component {
		public Texture texture;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public override string ToString(){
			return $"({x:0.#},{y:0.#} {width:0.#}x{height:0.#})";
		}
	}

	public class RectOffset {
		public int top, bottom;
	}

	public class GUIStyle {
		public string name;
		public float fixedWidth, fixedHeight;
		public int fontSize;
		public RectOffset overflow = new RectOffset();
	}

	public class GUISkin {
		public GUIStyle horizontalScrollbar = new GUIStyle();
		public GUIStyle horizontalScrollbarThumb = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image){
			Console.WriteLine("DrawTexture " + position + " " + image.name);
		}
		public static bool Button(Rect position, string text, GUIStyle style){
			bool hit = Hit(position);
			Console.WriteLine("Button " + position + " \"" + text + "\" " + style.name + (hit ? " clicked" : ""));
			return hit;
		}
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style){
			if(Hit(position))
				value = !value;
			Console.WriteLine("Toggle " + position + " \"" + text + "\" " + style.name + (value ? " on" : " off"));
			return value;
		}
		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue){
			float x = Input.click?.x ?? 0;
			if(Hit(position))
				value = Math.Clamp(leftValue + (x - position.x) / position.width * (rightValue - leftValue), leftValue, rightValue);
			Console.WriteLine("HorizontalScrollbar " + position + " " + value);
			return value;
		}

		// The click goes to the first control whose rect holds it, and to no other.
		static bool Hit(Rect r){
			if(Input.click is not (float x, float y) || x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height)
				return false;
			Input.click = null;
			return true;
		}
	}
}
