using UnityEngine;

[System.Serializable]
public class Menu_GUI : MonoBehaviour {

	public GUIStyle aboutStyle;
	public GUIStyle aboutHeading;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	public GUIStyle thumbstyle;
	public GUIStyle backstyle;
	public GUIStyle thumbstyle1;
	public GUIStyle backstyle1;

		[System.NonSerialized]
	public static bool isQuit;
			[System.NonSerialized]
	public static bool isAbout;
	public GUITexture bg;
	public GUIStyle barImage;

	 
	[System.NonSerialized]
	public static bool isAboutPress = false;
	Texture about;
	public Texture texQuitBG ;
	public Texture bgTexture;

	/// <summary>
	/// Screen size is read once, when the component is created, and every rect, font size and style
	/// size below scales from these two values.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	private int hour ;
	private int min;
	private int sec;
	private bool isSave;
	private float hSbarValue;
	public float x;
    public float y;
	public Texture bgSetting;
	public GUIStyle saveBtn;
	public GUIStyle headingStyle ;
	public GUIStyle bodyStyle;

	public GUIStyle autoStyle;
	public GUIStyle manualStyle;

	public GameObject menu;
	private bool auto ;
	private bool manual;
	private bool steer;
	private bool accel;
	
	public GUISkin skin;
	
	// Use this for initialization
	public virtual void Start () {
		getValueFromDb();
	}

	
	// Update is called once per frame
	public virtual void Update () {
		// The if/else below is the whole body of this key check: Escape closes the settings panel
		// and re-activates the menu object when that panel is open, and otherwise quits the
		// application.
		if(Input.GetKeyDown(KeyCode.Escape))
			if(isAbout){
			isAbout = false ;
			menu.SetActive(true);
			isAboutPress = false;
		}
			else{
		Application.Quit();
		} 
	}

	public virtual void setTime(float time){
		// Splits a count of seconds, for example 125 into sec 5 and min 2; minutes are not
		// wrapped, so 3725 gives min 62.
		sec = (int)(time%60);
		min = (int)(time/60);
	}

	public virtual void getValueFromDb(){
		setWidth();
		// The default is written and then read straight back, so the fallback for the sensitivity
		// is always half the current bar width; at 1280 pixels wide that is 499.2 / 2, or 249.
		PlayerPrefs.SetInt("defluat",(int)( backstyle.fixedWidth/2));
		int sensitiveval = PlayerPrefs.GetInt("defluat",(int)( backstyle.fixedWidth/2));
		hSbarValue = PlayerPrefs.GetInt("sonsitivity", sensitiveval);
		// The stored value is the ToString of the manual flag, so "False" selects auto; with no
		// saved value the default "True" selects manual.
		if(PlayerPrefs.GetString("simulation","True")=="False"){
			auto = true;
			manual = false;
		}else{
			auto = false;
			manual = true;
		}

		// Stores the accel flag the same way; the default "False" selects wheel steering.
		if(PlayerPrefs.GetString("controller","False")=="False"){
			steer = true;
			accel = false;
		}else{
			steer = false;
			accel = true;
		}
	}

	public virtual object setTimeFormate(float time){
		// Returns a zero-padded string for values up to 9, for example 5 gives "05", and the boxed
		// float otherwise, for example 12 gives 12.
		return ( time <=9) ? ("0" + time) : time ;
	}
	public virtual void setWidth(){
		// At 1280x720 the bar is 499.2 by 28.8 pixels; its width is also the sensitivity range and
		// the sensitivity default.
		backstyle.fixedHeight = SH*0.04f;
		backstyle.fixedWidth = SW*0.39f;
	}

	public virtual void OnGUI(){

		int time = PlayerPrefs.GetInt("time",0);
		headingStyle.fontSize = (int)(SW*0.03f);
		bodyStyle.fontSize = (int)(SW*0.02f);
		
		setTime(time);
		GUI.skin = skin;
		// While the flag is set, the settings panel is redrawn and its values are written to
		// PlayerPrefs on every OnGUI pass.
		if(isAboutPress){
			isAbout = true;
			GUI.DrawTexture(new Rect(SW *0.16f,SH*0.18f,SW*0.7f,SH*0.7f),bgSetting);

			//-------------------------go back--------------------------
			if(GUI.Button (new Rect(SW*0.184f , -SH*0.08f+ SH*0.31f ,SW*0.16f , SH*0.1f ),"",saveBtn)){
				isAbout = false ;
				menu.SetActive(true);
				isAboutPress = false;
					
			}
			//-------------------------end go back--------------------------

			//-------------heading text------------
		    GUI.Button (new Rect(SW*0.42f , SH*0.32f    ,SW*0.2f , SH*0.1f),"SIMULATION",headingStyle);
			GUI.Button (new Rect(SW*0.42f , SH*0.48f    ,SW*0.2f , SH*0.1f),"GAME CONTROLLER",headingStyle);
			//---------end heading---------------

			//----------slider data-------
			setWidth();
			// The overflows are half the bar height, which shifts the drawn bar image relative to
			// its rect.
			backstyle.overflow.bottom = (int)(backstyle.fixedHeight /2) ;
			backstyle.overflow.top  =  (int)(-backstyle.fixedHeight /2) ;
			barImage.overflow.bottom = (int)(backstyle.fixedHeight /2) ;
			barImage.overflow.top  = (int)(-backstyle.fixedHeight /2) ;

			thumbstyle1.fixedHeight = SH*0.08f;
			thumbstyle1.fixedWidth = SW*0.06f;
			GUI.skin.horizontalScrollbarThumb = thumbstyle;
			GUI.skin.horizontalSlider.overflow.top = (int)(-SH*0.11f);
			GUI.skin.horizontalScrollbar = backstyle;
				// Two scrollbars share one value and one range, from 0 to the bar width, with a
				// zero thumb size; the barImage button draws a fill as wide as that value, and the
				// second scrollbar, drawn last, sits on top with the other styles.
				hSbarValue = GUI.HorizontalScrollbar (new Rect (SW*0.32f, SH*0.73f, SW*0.43f, SH*0.09f), hSbarValue, 0.0f, 0.0f, backstyle.fixedWidth);
				GUI.Button (new Rect(SW*0.316f,SH*0.73f  , hSbarValue , SH*0.04f ),"",barImage);
			GUI.skin.horizontalScrollbarThumb = thumbstyle1;
			GUI.skin.horizontalScrollbar = backstyle1;
			hSbarValue = GUI.HorizontalScrollbar (new Rect (SW*0.3f, SH*0.73f, SW*0.43f, SH*0.09f), hSbarValue, 0.0f, 0.0f, backstyle.fixedWidth);
			
			PlayerPrefs.SetInt("sonsitivity",(int) hSbarValue);
			//-------------end slider data--------------------------
			//-------------simulation setting -------------------
			auto = GUI.Toggle(new Rect( SW*0.4f , SH*0.42f ,SW*0.04f , SH*0.06f ) , auto ,"",autoStyle  );
			// This toggle pair behaves like a radio group: after both checks exactly one flag is
			// true. For example, clicking auto while manual is set makes auto true, then manual
			// false, and the second toggle returns false, so auto stays true.
			if(auto)
				manual = !auto;
			else
				manual = true;

			manual = GUI.Toggle(new Rect(SW*0.7f , SH*0.42f ,SW*0.04f , SH*0.06f ) , manual ,"",manualStyle   );
			if(manual)
				auto = !manual;
			else
				auto = true;

			//-------------- simulation text---------------------
			GUI.Button (new Rect(SW*0.23f , SH*0.4f ,SW*0.2f , SH*0.1f),"AUTO : ",bodyStyle);
			GUI.Button (new Rect(SW*0.51f , SH*0.4f ,SW*0.2f , SH*0.1f),"MANUAL : ",bodyStyle);  
			//--------------end simulation text------------------

			PlayerPrefs.SetString("simulation", "" + manual);


			//------------------game controller setting---------------
			GUI.Button (new Rect(SW*0.42f , SH*0.64f    ,SW*0.2f , SH*0.1f),"SENSOR SENSITIVITY",headingStyle);
			// Steering and acceleration use the same exclusive toggle pattern as auto and manual.
			steer = GUI.Toggle(new Rect( SW*0.4f , SH*0.58f ,SW*0.04f , SH*0.06f ) , steer ,"",autoStyle  );
			if(steer)
				accel = !steer;
			else
				accel = true;

			accel = GUI.Toggle(new Rect(SW*0.7f , SH*0.58f ,SW*0.04f , SH*0.06f ) , accel ,"",manualStyle   );
			if(accel)
				steer = !accel;
			else
				steer = true;

			//-------------------end  game controller setting -------------------
			GUI.Button (new Rect(SW*0.21f , SH*0.51f ,SW*0.2f , SH*0.2f),"Wheel Steering : ",bodyStyle);
			GUI.Button (new Rect(SW*0.51f , SH*0.51f ,SW*0.2f , SH*0.2f),"Accelration : ",bodyStyle); 
			//-------------game controller stting------------------
			PlayerPrefs.SetString("controller", "" + accel);
		}
	
		// The quit confirmation swaps in the background texture; the line after this block clears
		// it again once neither panel is showing.
		if(isQuit){
			
			GUI.DrawTexture(new Rect(SW*0.2f,SH*0.2f,SW*0.6f,SH*0.4f),texQuitBG);
			bg.texture = bgTexture;
			if(GUI.Button (new Rect(SW*0.27f , SH*0.15f + SH*0.3f ,SW*0.2f , SH*0.09f ),"",texQuit)){
				Application.Quit();
				
			}
			if(GUI.Button (new Rect(SW*0.52f , SH*0.15f + SH*0.3f ,SW*0.2f ,SH*0.09f ),"",texNo)){
				isQuit = false ;
			}
		}if(!isQuit && !isAboutPress)bg.texture = null ;
		
	}
}
