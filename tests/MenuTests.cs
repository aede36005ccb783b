using System.Reflection;
using UnityEngine;
using Xunit;

// Each test starts the program's scene with nothing saved, no dialog open and no quit asked.
public class MenuTests {

	public MenuTests(){
		PlayerPrefs.DeleteAll();
		Menu_GUI.isQuit = Menu_GUI.isAbout = Menu_GUI.isAboutPress = false;
		Application.quitAsked = false;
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
		Assert.Equal(12f, gui.setTimeFormate(12));
		gui.setTime(3725);
		Assert.Equal(62, typeof(Menu_GUI).GetField("min", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gui));
		Assert.Equal(5, typeof(Menu_GUI).GetField("sec", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gui));
	}
}
