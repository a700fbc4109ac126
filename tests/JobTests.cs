using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each row plays commands through host/ as a player types them, from saved prefs (KEY=VALUE,
/// space-separated), and expects printed texts in order; a text behind "!" must not follow.
/// </summary>
public class JobTests
{
	const string Shop = "mainmenu.Play;wait 3;";
	const string Stage = Shop + "levelselection.Levelnum 1;wait 3;";
	const string Ride = Stage + "wait 4;";

	[Theory]
	[InlineData("1 opening", "", "show MainMenu;wait 3;show MainMenu", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner loading shown", "AudioSource enabled=False", "hidden loadingPanel", "ad admob banner loading removed", "AudioSource enabled=True")]
	[InlineData("2 play", "", "wait 3;mainmenu.Play;wait 2.9;show MainMenu;wait 0.1", "hidden loadingPanel", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner loading shown", "AudioSource enabled=False", "ad admob banner loading removed", "scene LevelSelection1")]
	[InlineData("3 settings", "", "mainmenu.OnSettings;mainmenu.Home", "shown SettingsPanel", "hidden SettingsPanel", "ad admob banner loading shown")]
	[InlineData("4 sound", "", "mainmenu.SoundOff;show MainMenu;mainmenu.SoundOn;show MainMenu", "pref Sound=1", "hidden soundOffBtn", "shown sounonbtn", "mute=True", "pref Sound=0", "shown soundOffBtn", "hidden sounonbtn", "mute=False")]
	[InlineData("5 controls", "", "mainmenu.tilt;mainmenu.arrows", "pref tilt=1", "shown select", "hidden select1", "hidden select", "shown select1", "pref tilt=0")]
	[InlineData("6 privacy", "", "show PrivacyPanel;mainmenu.PrivacyNo;mainmenu.OnPrivacy;mainmenu.PrivacyYes;mainmenu.PrivacyLink", "PrivacyPanel shown", "hidden PrivacyPanel", "shown PrivacyPanel", "hidden PrivacyPanel", "pref privacybtn=1", "url https://privacy.example/p/privacy-policy.html")]
	[InlineData("6 privacy accepted before", "privacybtn=1", "", "hidden PrivacyPanel")]
	[InlineData("7 quit", "", "mainmenu.OnQuit;mainmenu.QuitNo;mainmenu.OnQuit;mainmenu.QuitYes", "shown QuitPanel", "hidden QuitPanel", "shown QuitPanel", "quit")]
	[InlineData("8 store", "", "mainmenu.Rateus;mainmenu.moreGames", "url https://play.google.com/store/apps/details?id=com.example.bike.tracks", "url https://play.google.com/store/apps/developer?id=Example%20Games&hl=en")]
	[InlineData("no ads once unlocked", "ADSUNLOCK=1", Shop + "levelselection.Levelnum 1;wait 3;GuiManager.Onpause", "!ad ")]
	public void MainMenu(string job, string prefs, string commands, params string[] expected) => Expect(job, Play(prefs, commands), expected);

	[Theory]
	[InlineData("9 locks", "level2=1 level5=1 Sound=1", Shop + "show lock3;show LevelSelection", "hidden lock2", "hidden lock5", "lock3 shown", "mute=True")]
	[InlineData("10 stage choice", "", Shop + "levelselection.Levelnum 3;wait 2.9;show loadingPanel;wait 0.1", "pref levelSelected=3", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner levelloading shown", "loadingPanel shown", "ad admob banner levelloading removed", "scene GamePlay")]
	[InlineData("11 home and back", "", Shop + "BikeSelection.play;levelselection.back;levelselection.home", "shown levelPanel", "hidden BikeSelectionPanel", "shown BikeSelectionPanel", "hidden levelPanel", "scene MainMenu")]
	[InlineData("12 carousel", "Score=2500", Shop + "show score;BikeSelection.Right;show Specs;show price;BikeSelection.Right;show Specs;show price;BikeSelection.Right;show Specs;BikeSelection.Left;show Specs", "Text text=2500", "hidden zink", "shown yellow", "shown lockbtn", "sprite=yellowBike", "text=6000 enabled=True", "shown red", "sprite=redBike", "text=8000 enabled=True", "shown zink", "sprite=zinkBike", "shown red", "sprite=redBike")]
	[InlineData("12 bought bike", "yellowPurchased=1", Shop + "BikeSelection.Right;show price;show lockbtn", "Text text= enabled=False", "lockbtn hidden")]
	[InlineData("13 buying", "Score=7000", Shop + "BikeSelection.Right;BikeSelection.BuyBike;BikeSelection.Right;BikeSelection.BuyBike", "pref yellowPurchased=1", "pref Score=1000", "!RedPurchased", "!pref Score")]
	[InlineData("14 play", "", Shop + "BikeSelection.Right;BikeSelection.play;prefs", "pref BikeNum=2", "shown levelPanel", "hidden BikeSelectionPanel", "BikeNum=2")]
	[InlineData("15 video for coins", "", Shop + "videoScript.VideoForcash", "pref Video_Options=1", "ad admob rewarded video shown", "pref Score=300", "pref Score=600", "log showing video")]
	[InlineData("15 reward once after a return", "", Shop + "levelselection.home;" + Shop + "videoScript.VideoForcash", "pref Score=600", "!pref Score=900")]
	public void LevelSelection(string job, string prefs, string commands, params string[] expected) => Expect(job, Play(prefs, commands), expected);

	static string Play(string prefs, string commands)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, prefs.Replace(' ', '\n'));
		Environment.SetEnvironmentVariable("PLAYERPREFS", path);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		Host.Start();
		foreach (string command in commands.Split(';'))
			Host.Command(command);
		return output.ToString();
	}

	static void Expect(string job, string output, string[] expected)
	{
		int at = 0;
		foreach (string text in expected)
		{
			if (text.StartsWith("!"))
			{
				Assert.False(output.IndexOf(text.Substring(1), at, StringComparison.Ordinal) >= 0, job + ": '" + text + "' in:\n" + output.Substring(at));
				continue;
			}
			int found = output.IndexOf(text, at, StringComparison.Ordinal);
			Assert.True(found >= 0, job + ": no '" + text + "' in:\n" + output.Substring(at));
			at = found + text.Length;
		}
	}
}
