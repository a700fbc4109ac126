/*
 * Builds each scene's objects from code and drives the game from typed text commands. Start hands
 * Build to SceneManager as its builder, loads MainMenu and runs one frame. Command then acts on
 * one line and runs one frame, or 50 for each second a wait asks for. Objects come from Obj, which
 * hides the names Hidden matches, and from Fill, which gives a script's empty public fields
 * objects named after them, so build order decides which objects are shared. Scripts are reached
 * only by class and method name, and Stopped refuses taps the layout would block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds the game's three scenes, loads MainMenu and runs one frame after each typed
/// command (50 frames to a second of game time).
/// </summary>
public static class Host
{
	/// <summary>What a scene starts with hidden; all else starts shown.</summary>
	static readonly Regex Hidden = new Regex(@"^(SettingsPanel|QuitPanel|loadingPanel|levelPanel|PausePanel|CompletePanel|FailPanel|select|level\d+|Env\d|digit\d|goAlpha|Shurli\d+|Anaar\d+|OnCircle|barrel\d|ZinkBike|yellowBike|redBike)$");

	/// <summary>Each bike and its parts, named after GuiManager's fields: forks, wheels (front, rear), body, hips.</summary>
	static readonly string[][] Bikes = {
		new[] { "ZinkBike", "frontfork", "rearfork", "frontwheel", "rearwheel", "body", "hips" },
		new[] { "yellowBike", "yellowFrontFork", "yellowRearFork", "yellowFrontWheel", "yellowrearWheel", "yellowBody", "yellowHips" },
		new[] { "redBike", "redFrontFork", "redRearFork", "RedFrontWheel", "RedrearWheel", "redBody", "RedHips" },
	};
	static readonly Vector3[] PartPlaces = {
		new Vector3(0.8f, 1, 0), new Vector3(-0.8f, 1, 0), new Vector3(1, 0.5f, 0), new Vector3(-1, 0.5f, 0), new Vector3(0, 1.8f, 0), new Vector3(-0.3f, 1.4f, 0),
	};

	/// <summary>
	/// The loop ends at the end of input, on a line reading quit, or once SceneManager.quit is set.
	/// A command that throws prints "error" and its message, and reading goes on.
	/// </summary>
	static void Main()
	{
		Start();
		string line;
		while (!SceneManager.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error " + e.Message);
			}
		}
	}

	public static void Start()
	{
		SceneManager.builder = Build;
		SceneManager.LoadScene("MainMenu");
		SceneManager.Frame();
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		int frames = 1;
		switch (words[0])
		{
			case "wait":
				// A second is 50 frames, rounded: "wait 2.9" gives 145 frames and "wait 0.1" gives
				// 5, while zero or less runs none. The invariant culture keeps the dot as the
				// decimal mark.
				frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 50);
				break;
			case "touch":
				SceneManager.Touch(Find(words[1]), Find(words[2]));
				break;
			case "tilt":
				Input.acceleration = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), 0, 0);
				break;
			case "show":
				Show(Find(words[1]));
				break;
			case "prefs":
				if (File.Exists(PlayerPrefs.path))
					Console.WriteLine(File.ReadAllText(PlayerPrefs.path).TrimEnd());
				break;
			default:
				string stopped = Stopped(words);
				if (stopped != null)
				{
					// A refused tap makes no call, yet the break still leaves the one frame below
					// to run.
					Console.WriteLine("refused " + words[0] + ": " + stopped);
					break;
				}
				string[] call = words[0].Split('.');
				// The first MonoBehaviour on any scene object whose type name matches and that has
				// a public method of that name is used. First throws if none does, and every
				// further word must parse as an int.
				MonoBehaviour script = SceneManager.objects.SelectMany(o => o.components).OfType<MonoBehaviour>()
					.First(s => s.GetType().Name == call[0] && s.GetType().GetMethod(call[1]) != null);
				SceneManager.Call(script, call[1], words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
				break;
		}
		for (int i = 0; i < frames; i++)
			SceneManager.Frame();
	}

	/// <summary>
	/// Why the scene's layout stops a tap, else null: a stage's button lies under its lock, play
	/// under the unbought bike's lockbtn, and ResetBtn is tapped only while shown.
	/// </summary>
	static string Stopped(string[] words)
	{
		// Levelnum N is covered by an object named lockN and play by lockbtn, each only while
		// active. For example, "levelselection.Levelnum 3" with lock3 active returns "lock3
		// shown".
		string cover = words[0] == "levelselection.Levelnum" ? "lock" + words[1] : words[0] == "BikeSelection.play" ? "lockbtn" : null;
		if (SceneManager.objects.Any(o => o.name == cover && o.activeSelf))
			return cover + " shown";
		return words[0] == "GuiManager.Reset" && !Find("ResetBtn").activeSelf ? "ResetBtn hidden" : null;
	}

	/// <summary>An object by name, or by PARENT/NAME where two share a name.</summary>
	static GameObject Find(string path)
	{
		// Each part after the first must be a child of the object found for the part before it.
		// "circlemoving2/circle" finds circlemoving2, then its child circle. First throws if a
		// part has no match.
		GameObject found = null;
		foreach (string name in path.Split('/'))
			found = SceneManager.objects.First(o => o.name == name && (found == null || o.transform.parent == found.transform));
		return found;
	}

	static void Show(GameObject o)
	{
		string line = o.name + (o.activeSelf ? " shown" : " hidden") + " position " + o.transform.position + " rotation " + o.transform.eulerAngles;
		foreach (Component c in o.components)
			line += c switch
			{
				Text t => " Text text=" + t.text + " enabled=" + t.enabled,
				Image i => " Image enabled=" + i.enabled + " sprite=" + i.sprite?.name,
				Rigidbody r => " Rigidbody velocity=" + r.velocity + " isKinematic=" + r.isKinematic,
				AudioSource a => " AudioSource enabled=" + a.enabled + " mute=" + a.mute,
				Animator a => " Animator enabled=" + a.enabled,
				_ => "",
			};
		Console.WriteLine(line);
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		// Hidden is anchored and case-sensitive, and \d there matches one digit. So "select"
		// starts hidden but "select1" starts shown, and "Env4" starts hidden but "Env12" starts
		// shown.
		o.SetActive(!Hidden.IsMatch(name));
		return o;
	}

	/// <summary>
	/// Gives each empty field of a script an object named after the field: a GameObject of the
	/// scene by that name, or a new one; a Text or Image on a new object; a Material or Sprite.
	/// </summary>
	static T Fill<T>(T script) where T : Component
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				continue;
			// A GameObject field reuses the first scene object of its name, so what it gets
			// depends on what was built before. A Component field always gets a new object, and
			// other types need a parameterless constructor.
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, SceneManager.objects.FirstOrDefault(o => o.name == field.Name) ?? Obj(field.Name));
			else if (typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(script, Obj(field.Name).AddComponent(field.FieldType));
			else
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		return script;
	}

	static void Build(string scene)
	{
		if (scene == "MainMenu")
		{
			GameObject menu = Obj("MainMenu");
			menu.AddComponent<AudioSource>();
			Fill(menu.AddComponent<mainmenu>());
		}
		if (scene == "LevelSelection1")
		{
			GameObject shop = Obj("LevelSelection");
			shop.AddComponent<AudioSource>();
			levelselection levels = Fill(shop.AddComponent<levelselection>());
			BikeSelection bikes = shop.AddComponent<BikeSelection>();
			// BikeSelection gets levelselection's two panels before its own Fill, which then skips
			// those set fields. Both scripts therefore show and hide the same objects.
			bikes.level = levels.levelPanel;
			bikes.bikeselection = levels.BikeSelectionPanel;
			Fill(bikes);
			shop.AddComponent<videoScript>();
		}
		if (scene == "GamePlay")
			BuildGamePlay();
	}

	static void BuildGamePlay()
	{
		GameObject manager = Obj("GameManager");
		levelManager level = manager.AddComponent<levelManager>();
		GuiManager gui = manager.AddComponent<GuiManager>();
		// The bikes are built before Fill(level) and Fill(gui), so those scripts' GameObject
		// fields named after bikes or parts get these objects rather than new ones.
		foreach (string[] names in Bikes)
		{
			GameObject bike = Obj(names[0]);
			Motorcycle_Controller controller = bike.AddComponent<Motorcycle_Controller>();
			GameObject[] parts = new GameObject[6];
			for (int i = 0; i < 6; i++)
			{
				parts[i] = Obj(names[i + 1], bike);
				parts[i].transform.localPosition = PartPlaces[i];
				parts[i].AddComponent<Rigidbody>();
			}
			// The indexes match PartPlaces: 2 and 3 are the wheels and 4 is the body, which also
			// carries BodyTrigger.
			controller.frontWheel = parts[2].GetComponent<Rigidbody>();
			controller.rearWheel = parts[3].GetComponent<Rigidbody>();
			controller.body = parts[4].transform;
			parts[4].AddComponent<BodyTrigger>();
		}
		Fill(level);
		Fill(gui);
		GameObject camera = Obj("Camera");
		camera.transform.position = new Vector3(0, 2, -10);
		// names[5] is the body. BikeNum 3 gives "redBody", and 0 or a missing value counts as 1,
		// which gives ZinkBike's "body". A value above 3 falls outside Bikes and throws.
		string ridden = Bikes[Math.Max(PlayerPrefs.GetInt("BikeNum"), 1) - 1][5];
		camera.AddComponent<CameraFollow2D>().target = Find(ridden).transform;
		GameObject fireworks = Obj("Fireworks");
		fireworks.AddComponent<AudioSource>().enabled = false;
		Fill(fireworks.AddComponent<patakhaScript>());
		Fill(Obj("circlemoving").AddComponent<circlemoving>());
		GameObject circle2 = Obj("circlemoving2");
		// The circle is set directly as a child here, not by Fill, which would reuse the first
		// object named circle.
		circle2.AddComponent<circlemoving2>().circle = Obj("circle", circle2);
		Fill(Obj("oncircleRolling").AddComponent<oncircleRolling>());
		Fill(Obj("slideBarrelRoll").AddComponent<slideBarrelRoll>());
		GameObject slider = Obj("slider");
		slider.AddComponent<Animator>().enabled = false;
		slider.AddComponent<slider>();
		Obj("Ground").transform.position = new Vector3(0, -1, 0);
		GameObject checkPoint = Obj("CheckPoint");
		// BodyTrigger keys on these tags: Respawn keeps the checkpoint and Finish completes the
		// stage. An untagged object such as Ground fails the run unless the finish came first.
		checkPoint.tag = "Respawn";
		checkPoint.transform.position = new Vector3(150, 0, 0);
		GameObject finishLine = Obj("FinishLine");
		finishLine.tag = "Finish";
		finishLine.transform.position = new Vector3(300, 0, 0);
	}
}
