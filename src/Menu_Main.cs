using UnityEngine;

public class Menu_Main : MonoBehaviour {

	public GUIStyle menuStyle;

	private float SW = Screen.width;
	private float SH = Screen.height;

	public virtual void OnGUI(){
		// Below the quit dialog, whose Yes and No buttons are drawn while the menu still shows.
		if(GUI.Button (new Rect(SW*0.4f , SH*0.7f ,SW*0.2f , SH*0.1f ),"SETTINGS",menuStyle)){
			Menu_GUI.isAboutPress = true;
			gameObject.SetActive(false);
		}
		if(GUI.Button (new Rect(SW*0.4f , SH*0.83f ,SW*0.2f , SH*0.1f ),"QUIT",menuStyle))
			Menu_GUI.isQuit = true;
	}
}
