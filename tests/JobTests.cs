/*
 * Runs scripted play sessions against Host and checks what they print. Each row gives a job name,
 * the prefs to start from and a ;-separated command list. Play writes the prefs to a temporary
 * file, points PLAYERPREFS at it, captures Console output and feeds each command to Host.Command
 * after Host.Start. Expect then looks for the expected texts in order. Tests in the assembly run
 * one at a time because the scene, the prefs path and the console are shared by the whole process.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each row plays commands through host/ as a player types them, from saved prefs (KEY=VALUE,
/// space-separated), and expects printed texts in order; a text behind "!" must not follow.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Shop taps Play on the menu and waits 3 s (150 frames), which the "play" row expects to be
	/// enough for LevelSelection1 to load.
	/// </summary>
	const string Shop = "mainmenu.Play;wait 3;";
	/// <summary>
	/// Stage then picks stage 1 and waits 3 s more for GamePlay to load.
	/// </summary>
	const string Stage = Shop + "levelselection.Levelnum 1;wait 3;";
	/// <summary>
	/// Ride waits out the 4 s countdown. In "stage setup" the rear wheel is still kinematic after 3
	/// s and is no longer kinematic 4 s later, so commands after Ride can move the bike.
	/// </summary>
	const string Ride = Stage + "wait 4;";

	/// <summary>
	/// An empty command list, as in "privacy accepted before", becomes one empty command that
	/// Command ignores, so only what Start printed is searched. A row holding only "!" texts, like
	/// "no ads once unlocked", passes when that text appears nowhere, because the search still
	/// starts at 0.
	/// </summary>
	[Theory]
	[InlineData("opening", "", "show MainMenu;wait 3;show MainMenu", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner loading shown", "AudioSource enabled=False", "hidden loadingPanel", "ad admob banner loading removed", "AudioSource enabled=True")]
	[InlineData("play", "", "wait 3;mainmenu.Play;wait 2.9;show MainMenu;wait 0.1", "hidden loadingPanel", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner loading shown", "AudioSource enabled=False", "ad admob banner loading removed", "scene LevelSelection1")]
	[InlineData("settings", "", "mainmenu.OnSettings;mainmenu.Home", "shown SettingsPanel", "hidden SettingsPanel", "ad admob banner loading shown")]
	[InlineData("sound", "", "mainmenu.SoundOff;show MainMenu;mainmenu.SoundOn;show MainMenu", "pref Sound=1", "hidden soundOffBtn", "shown sounonbtn", "mute=True", "pref Sound=0", "shown soundOffBtn", "hidden sounonbtn", "mute=False")]
	[InlineData("controls", "", "mainmenu.tilt;mainmenu.arrows", "pref tilt=1", "shown select", "hidden select1", "hidden select", "shown select1", "pref tilt=0")]
	[InlineData("privacy", "", "show PrivacyPanel;mainmenu.PrivacyNo;mainmenu.OnPrivacy;mainmenu.PrivacyYes;mainmenu.PrivacyLink", "PrivacyPanel shown", "hidden PrivacyPanel", "shown PrivacyPanel", "hidden PrivacyPanel", "pref privacybtn=1", "url https://privacy.example/p/privacy-policy.html")]
	[InlineData("privacy accepted before", "privacybtn=1", "", "hidden PrivacyPanel")]
	[InlineData("quit", "", "mainmenu.OnQuit;mainmenu.QuitNo;mainmenu.OnQuit;mainmenu.QuitYes", "shown QuitPanel", "hidden QuitPanel", "shown QuitPanel", "quit")]
	[InlineData("store", "", "mainmenu.Rateus;mainmenu.moreGames", "url https://play.google.com/store/apps/details?id=com.example.bike.tracks", "url https://play.google.com/store/apps/developer?id=Example%20Games&hl=en")]
	[InlineData("no ads once unlocked", "ADSUNLOCK=1", Shop + "levelselection.Levelnum 1;wait 3;GuiManager.Onpause", "!ad ")]
	public void MainMenu(string job, string prefs, string commands, params string[] expected) => Expect(job, Play(prefs, commands), expected);

	/// <summary>
	/// In "buying", 7000 coins pay 6000 for the yellow bike, leaving the expected Score=1000. The
	/// red bike costs 8000, so no later Score pref may appear. In "locks", Host refuses the covered
	/// tap, and "!pref levelSelected" checks that no call was made.
	/// </summary>
	[Theory]
	[InlineData("locks", "level2=1 level5=1 Sound=1", Shop + "show lock3;show LevelSelection;levelselection.Levelnum 3", "hidden lock2", "hidden lock5", "lock3 shown", "mute=True", "refused levelselection.Levelnum: lock3 shown", "!pref levelSelected")]
	[InlineData("stage choice", "level3=1", Shop + "levelselection.Levelnum 3;wait 2.9;show loadingPanel;wait 0.1", "pref levelSelected=3", "shown loadingPanel", "ad admob interstitial shown", "ad admob banner levelloading shown", "loadingPanel shown", "ad admob banner levelloading removed", "scene GamePlay")]
	[InlineData("home and back", "", Shop + "BikeSelection.play;levelselection.back;levelselection.home", "shown levelPanel", "hidden BikeSelectionPanel", "shown BikeSelectionPanel", "hidden levelPanel", "scene MainMenu")]
	[InlineData("carousel", "Score=2500", Shop + "show score;BikeSelection.Right;show Specs;show price;BikeSelection.Right;show Specs;show price;BikeSelection.Right;show Specs;BikeSelection.Left;show Specs", "Text text=2500", "hidden zink", "shown yellow", "shown lockbtn", "sprite=yellowBike", "text=6000 enabled=True", "shown red", "sprite=redBike", "text=8000 enabled=True", "shown zink", "sprite=zinkBike", "shown red", "sprite=redBike")]
	[InlineData("bought bike", "yellowPurchased=1", Shop + "BikeSelection.Right;show price;show lockbtn", "Text text= enabled=False", "lockbtn hidden")]
	[InlineData("buying", "Score=7000", Shop + "BikeSelection.Right;BikeSelection.BuyBike;BikeSelection.Right;BikeSelection.BuyBike", "pref yellowPurchased=1", "pref Score=1000", "!RedPurchased", "!pref Score")]
	[InlineData("play, an unbought bike refused", "yellowPurchased=1", Shop + "BikeSelection.Left;BikeSelection.play;BikeSelection.Left;BikeSelection.play;prefs", "refused BikeSelection.play: lockbtn shown", "pref BikeNum=2", "shown levelPanel", "hidden BikeSelectionPanel", "BikeNum=2")]
	[InlineData("video for coins", "", Shop + "videoScript.VideoForcash", "pref Video_Options=1", "ad admob rewarded video shown", "pref Score=300", "pref Score=600", "log showing video")]
	[InlineData("reward once after a return", "", Shop + "levelselection.home;" + Shop + "videoScript.VideoForcash", "pref Score=600", "!pref Score=900")]
	public void LevelSelection(string job, string prefs, string commands, params string[] expected) => Expect(job, Play(prefs, commands), expected);

	/// <summary>
	/// The rows expect each reset to cost 150 coins: 200 leaves 50, 150 leaves 0, and 1000 leaves
	/// 550 after three resets, when ResetBtn hides and Host refuses the fourth. Texts match as
	/// substrings, so a prefix such as "velocity=(0.00, 10." or "rotation (0.00, 0.00, -" accepts
	/// any value that starts that way.
	/// </summary>
	[Theory]
	[InlineData("stage setup", "BikeNum=2 level2=1", Shop + "levelselection.Levelnum 2;wait 3;show yellowrearWheel;wait 4;show yellowrearWheel", "scene GamePlay", "shown Env4", "shown level2", "skybox Skybox2", "shown yellowBike", "shown digit1", "yellowrearWheel shown position (39.00, 0.30, 0.00)", "isKinematic=True", "hidden digit1", "shown digit2", "hidden digit2", "shown digit3", "hidden digit3", "shown goAlpha", "hidden goAlpha", "isKinematic=False")]
	[InlineData("no stage for a missing levelSelected", "BikeNum=1", Shop + "levelselection.Levelnum 0;wait 3;wait 4", "scene GamePlay", "!shown Env", "!skybox", "!Bike", "shown digit1", "shown goAlpha", "hidden goAlpha")]
	[InlineData("control layout", "tilt=1", Stage + "show jumpBtn", "hidden rightBtn", "hidden leftBtn", "jumpBtn shown position (0.00, -160.00, 0.00)")]
	[InlineData("riding", "BikeNum=1", Ride + "GuiManager.PointerDown;wait 1;GuiManager.PointerUp;show ZinkBike;GuiManager.PointerDownBrake;show ZinkBike;wait 1;show ZinkBike;GuiManager.PointerDownRight;wait 1;GuiManager.PointerUpRight;show body;GuiManager.PointerDownLeft;wait 2;show body", "ZinkBike shown position (82.40, -0.20, 0.00)", "ZinkBike shown position (82.60, -0.20, 0.00)", "ZinkBike shown position (82.60, -0.20, 0.00)", "rotation (0.00, 0.00, -61.20)", "rotation (0.00, 0.00, 60.00)")]
	[InlineData("riding by tilt", "tilt=1 BikeNum=1", Ride + "tilt 0.5;wait 1;tilt 0;show body;wait 1;show body", "rotation (0.00, 0.00, -61.20)", "rotation (0.00, 0.00, -61.20)")]
	[InlineData("no lean or ride before the countdown ends", "BikeNum=1", Stage + "GuiManager.PointerDownRight;GuiManager.PointerDown;wait 3.5;show body;show ZinkBike;wait 1;show body", "rotation (0.00, 0.00, 0.00)", "ZinkBike shown position (72.00, -0.20, 0.00)", "rotation (0.00, 0.00, -")]
	[InlineData("jump", "BikeNum=1", Ride + "GuiManager.OnJump;show body;show rearwheel;GuiManager.OnJump;show body;wait 1.2;GuiManager.OnJump;show body", "velocity=(0.00, 4.60, 0.00)", "velocity=(0.00, 3.30, 0.00)", "velocity=(0.00, 4.60, 0.00)", "velocity=(0.00, 10.")]
	[InlineData("pause", "BikeNum=1", Stage + "GuiManager.Onpause;wait 6;show digit3;GuiManager.Onresume;wait 1", "shown PausePanel", "ad unity ads shown", "ad admob banner pause shown", "shown digit2", "digit3 hidden", "hidden PausePanel", "ad admob banner pause removed", "shown digit3")]
	[InlineData("resume within 1.1 s", "BikeNum=1", Stage + "GuiManager.Onpause;GuiManager.Onresume;wait 2.5", "hidden PausePanel", "shown digit3")]
	[InlineData("restart from pause, next and home", "BikeNum=1", Stage + "GuiManager.Onpause;GuiManager.OnRestart;wait 3;GuiManager.OnNext;levelselection.Levelnum 1;wait 3;GuiManager.Onhome", "shown PausePanel", "shown loadingPanel", "scene GamePlay", "scene LevelSelection1", "scene GamePlay", "scene MainMenu")]
	[InlineData("finish", "Score=1000 BikeNum=1 level3=1", Shop + "levelselection.Levelnum 3;wait 3;wait 4;touch body FinishLine;wait 4;show Fireworks", "pref Score=1450", "pref level4=1", "shown Shurli1", "shown Anaar12", "shown CompletePanel", "ad unity ads shown", "ad admob banner comp shown", "AudioSource enabled=True")]
	[InlineData("no crash after the finish", "BikeNum=1", Ride + "touch body FinishLine;touch body Ground;wait 2.5", "shown Shurli1", "!shown FailPanel")]
	[InlineData("crash and checkpoint", "Score=200 BikeNum=1", Ride + "touch body CheckPoint;touch body Ground;wait 2;GuiManager.Reset;wait 3;show ZinkBike", "shown ResetBtn", "shown FailPanel", "ad heyzap interstitial shown", "ad admob banner fail shown", "pref Score=50", "hidden ResetBtn", "hidden FailPanel", "!shown FailPanel", "ZinkBike shown position (150.00, 0.00, 0.00)")]
	[InlineData("reset needs Score 150", "Score=150 BikeNum=1", Ride + "touch body CheckPoint;GuiManager.Reset", "shown ResetBtn", "pref Score=0", "hidden ResetBtn")]
	[InlineData("three resets at most", "Score=1000 BikeNum=1", Ride + "touch body CheckPoint;GuiManager.Reset;GuiManager.Reset;GuiManager.Reset;GuiManager.Reset", "pref Score=550", "hidden ResetBtn", "refused GuiManager.Reset: ResetBtn hidden", "!pref Score")]
	[InlineData("camera on the ridden bike", "BikeNum=3", Ride + "GuiManager.PointerDown;wait 1;GuiManager.PointerDownBrake;show redBody;show Camera", "redBody shown position (82.20, 1.60, 0.00)", "Camera shown position (82.20, 1.60, -10.00)")]
	[InlineData("obstacles", "BikeNum=1", Stage + "touch circlemoving body;touch circlemoving2 body;touch oncircleRolling body;touch slideBarrelRoll body;touch slider body;show slider;wait 2;show circle;GuiManager.OnRestart;wait 4;show circle;show circlemoving2/circle", "shown OnCircle", "shown barrel1", "Animator enabled=True", "shown barrel2", "circle shown position (0.00, 0.00, 0.00) rotation (0.00, 0.00, -4", "scene GamePlay", "circle shown position (0.00, 0.00, 0.00) rotation (0.00, 0.00, 0.00)", "circle shown position (0.00, 0.00, 0.00) rotation (0.00, 0.00, -20.80)")]
	public void GamePlay(string job, string prefs, string commands, params string[] expected) => Expect(job, Play(prefs, commands), expected);

	/// <summary>
	/// Prefs like "level2=1 level5=1" are written one KEY=VALUE per line, and empty prefs leave the
	/// fresh temp file empty. Host.Command is called directly rather than through Main, so a
	/// command that throws fails the row instead of printing "error".
	/// </summary>
	static string Play(string prefs, string commands)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, prefs.Replace(' ', '\n'));
		Environment.SetEnvironmentVariable("PLAYERPREFS", path);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Time.timeScale and Input.acceleration are static, so a row that changed them would
		// otherwise pass its values to the next row.
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		// Each row is a fresh launch: the ad plug-in keeps no banner or handler from another row.
		typeof(admob.Admob).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Host.Start();
		foreach (string command in commands.Split(';'))
			Host.Command(command);
		// The text holds everything printed since SetOut, including what Start's first frame
		// printed.
		return output.ToString();
	}

	static void Expect(string job, string output, string[] expected)
	{
		// at is where the next search starts, and each found text moves it past the match, so
		// "shown SettingsPanel" must come before "hidden SettingsPanel". A "!" text is sought from
		// at to the end and does not move at, so it may appear before the last match. Each failure
		// message shows the output from at onward.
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
