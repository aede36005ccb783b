// Does the engine's part: builds the scene that Menu_GUI expects and runs one frame for each line
// of standard input: "click X Y", "key Escape", or an empty line.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program {

	public static List<GameObject> scene;
	public static GUITexture bg;

	public static void Main(){
		Build();
		string line;
		while(!Application.quitAsked && (line = Console.ReadLine()) != null)
			Frame(line);
	}

	public static Menu_GUI Build(){
		GameObject menu = new GameObject();
		GameObject holder = new GameObject();
		Menu_Main main = menu.AddComponent<Menu_Main>();
		Menu_GUI gui = holder.AddComponent<Menu_GUI>();
		bg = holder.AddComponent<GUITexture>();
		scene = new List<GameObject> { menu, holder };
		Fill(main);
		Fill(gui);
		gui.menu = menu;
		gui.bg = bg;
		Call("Start");
		return gui;
	}

	public static void Frame(string line){
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.keyDown = w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out KeyCode key) ? key : KeyCode.None;
		Input.click = w.Length == 3 && w[0] == "click" ? (float.Parse(w[1]), float.Parse(w[2])) : null;
		Call("Update");
		Call("OnGUI");
		Console.WriteLine("bg shows " + (bg.texture == null ? "nothing" : bg.texture.name));
	}

	// As the scene and serializer would: a style, a blank texture named after its field, a skin.
	static void Fill(MonoBehaviour c){
		foreach(FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)){
			if(f.FieldType == typeof(GUIStyle))
				f.SetValue(c, new GUIStyle { name = f.Name });
			if(f.FieldType == typeof(Texture))
				f.SetValue(c, new Texture { name = f.Name });
			if(f.FieldType == typeof(GUISkin))
				f.SetValue(c, new GUISkin());
		}
	}

	// Unity calls these by name, on the behaviours of active GameObjects only.
	static void Call(string message){
		foreach(GameObject o in scene)
			foreach(Component c in o.components)
				if(o.activeSelf)
					c.GetType().GetMethod(message)?.Invoke(c, null);
	}
}
