/*
 * Drives the example's scene through Program.Build and Program.Frame, one simulated click or key
 * per frame, then checks what landed in PlayerPrefs, whether the menu object is active, the
 * background texture and Application.quitAsked. The constructor clears static state that would
 * otherwise carry over, since xUnit builds a new instance for each test but statics and the prefs
 * file persist.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test starts the program's scene with nothing saved, no dialog open and no quit asked.
// Clicks: SETTINGS 500 450, QUIT 500 520; in the panel back 200 150, AUTO 410 260, Accelration
// 710 360, the bar 420 450; in the quit dialog Yes 300 290, No 600 290.
public class MenuTests {

	public MenuTests(){
		PlayerPrefs.DeleteAll();
		// These flags are static and Build does not reset them, so a test that opened the panel or
		// dialog would leak into the next.
		Menu_GUI.isQuit = Menu_GUI.isAbout = Menu_GUI.isAboutPress = false;
		Application.quitAsked = false;
	}

	static string Saved(){
		// Joins three saved values, for example "True False 195"; a missing key shows as an empty
		// word or -1.
		return PlayerPrefs.GetString("simulation", "") + " " + PlayerPrefs.GetString("controller", "") + " " + PlayerPrefs.GetInt("sonsitivity", -1);
	}

	[Fact]
	public void StartLoadsSavedSettingsOrDefaults(){
		Program.Build();
		Program.Frame("click 500 450");
		Assert.Equal("True False 195", Saved());

		// Build does not clear isAboutPress, so it is cleared here before the second start reloads
		// the saved values.
		Menu_GUI.isAboutPress = false;
		PlayerPrefs.SetString("simulation", "False");
		PlayerPrefs.SetString("controller", "True");
		PlayerPrefs.SetInt("sonsitivity", 100);
		Program.Build();
		Program.Frame("click 500 450");
		Assert.Equal("False True 100", Saved());
	}

	[Fact]
	public void PanelKeepsOneOfEachPairOnAndSavesTheBar(){
		Program.Build();
		Program.Frame("click 500 450");
		Program.Frame("click 410 260");
		Assert.Equal("False False 195", Saved());
		Program.Frame("click 410 260");
		Assert.Equal("True False 195", Saved());
		Program.Frame("click 710 360");
		Assert.Equal("True True 195", Saved());
		Program.Frame("click 710 360");
		Assert.Equal("True False 195", Saved());
		// 100 of the bar's 430 px over the range 0 to 390 is 90.7.
		Program.Frame("click 420 450");
		Assert.Equal("True False 90", Saved());
	}

	[Fact]
	public void BackButtonAndEscapeCloseThePanel(){
		GameObject menu = Program.Build().menu;
		// Each way of closing starts from a freshly opened panel.
		foreach(string close in new[] { "click 200 150", "key Escape" }){
			Program.Frame("click 500 450");
			Assert.False(menu.activeSelf);
			Program.Frame(close);
			Assert.True(menu.activeSelf);
			Assert.False(Menu_GUI.isAboutPress);
		}
		Assert.False(Application.quitAsked);
	}

	[Fact]
	public void QuitDialogNoClosesAndYesQuits(){
		Program.Build();
		Program.Frame("click 500 520");
		// Fill names each Texture after its field, so this is the texture held in the field
		// bgTexture.
		Assert.Equal("bgTexture", Program.bg.texture.name);
		Program.Frame("click 600 290");
		Assert.Null(Program.bg.texture);
		Assert.False(Application.quitAsked);
		Program.Frame("click 500 520");
		Program.Frame("click 300 290");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void EscapeWithNothingOpenQuits(){
		Program.Build();
		Program.Frame("key Escape");
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void TimeHelpersSplitAndPad(){
		Menu_GUI gui = Program.Build();
		Assert.Equal("07", gui.setTimeFormate(7));
		// 7 comes back as the padded string "07", while 12 comes back as the float 12.
		Assert.Equal(12f, gui.setTimeFormate(12));
		gui.setTime(3725);
		// min and sec are private, so they are read by reflection; 3725 s is 62 × 60 + 5.
		Assert.Equal(62, typeof(Menu_GUI).GetField("min", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gui));
		Assert.Equal(5, typeof(Menu_GUI).GetField("sec", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gui));
	}
}
