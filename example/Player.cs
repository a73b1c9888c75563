// The start: does the Unity player's part. It builds the scenes' objects, sends them Awake and Start,
// then runs a frame a line: "<object> <method> [argument]", "key Escape" or "pref <key> <number>".
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// Set by Load and read by Frame's report, so Frame needs Load to have run first.
	/// </summary>
	static CanVasEvent canvas;
	static ButtonEvents tab;
	static Retry retry;
	static GameObject panel;

	/// <summary>
	/// Creating the GameObject adds it to GameObject.all, so every object made here receives the
	/// messages that Send broadcasts.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static void Load()
	{
		Sounds sounds = Make<Sounds>("Sounds");
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.buttonAudio = new AudioClip { name = "button" };
		sounds.retryAudio = new AudioClip { name = "retry" };
		Make<gameConfigs>("gameConfigs");
		Make<PlusButtonsAPIExample>("PlusButtons");
		Make<FBMainMenu>("FBMainMenu");
		Make<Quit>("Quit");
		panel = new GameObject("QuitPanel");
		// The report's quitPanel reads this x scale, and tests expect 1 after one Escape and 0
		// after the next.
		panel.transform.localScale = Vector3.zero;
		canvas = Make<CanVasEvent>("Canvas");
		canvas.sound = canvas.gameObject.AddComponent<Image>();
		canvas.sOn = new Sprite { name = "sOn" };
		canvas.sOff = new Sprite { name = "sOff" };
		canvas.Marks = new[] { new GameObject("Mark"), new GameObject("Mark") };
		tab = Make<ButtonEvents>("Tab");
		tab.gameObject.AddComponent<Image>();
		tab.onObjects = new[] { Make<Image>("Page").gameObject, Make<Image>("Page").gameObject };
		retry = Make<Retry>("Retry");
		retry.spins = Make<Text>("Spins");
		retry.bestSpins = Make<Text>("BestSpins");
		retry.coins = Make<Text>("Coins");
		retry.xp = Make<Text>("Xp");
		retry.totalCoins = Make<Text>("TotalCoins");
		// Awake reaches every object before any Start does, because Send finishes one whole pass
		// for each message.
		Send("Awake");
		Send("Start");
	}

	public static void Send(string method)
	{
		// The copy lets handlers create objects without breaking the loop, but objects created
		// during a pass miss that message.
		foreach (GameObject g in GameObject.all.ToArray())
		{
			g.SendMessage(method);
		}
	}

	public static string Frame(string line)
	{
		// The line splits into at most three parts, so any spaces after the second word stay in
		// the argument.
		string[] words = line.Split(' ', 3);
		if (words[0] == "key")
		{
			Input.pressed = Enum.Parse<KeyCode>(words[1]);
		}
		else if (words[0] == "pref")
		{
			PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
		}
		else
		{
			// With two words no argument is sent. A third word goes as an int when it parses, so
			// "Settexure 3" passes 3; otherwise it goes as the string, as in "ButtonClick Play".
			GameObject.Find(words[0]).SendMessage(words[1], words.Length < 3 ? null : int.TryParse(words[2], out int number) ? number : words[2]);
		}
		Send("Update");
		// Clearing the key after Update makes a key press last exactly one frame.
		Input.pressed = KeyCode.None;
		return "level=" + Application.loadedLevelName + " volume=" + AudioListener.volume + " sound=" + canvas.sound.sprite.name
			+ " quitPanel=" + panel.transform.localScale.x + " marks=" + canvas.Marks[0].activeSelf + "," + canvas.Marks[1].activeSelf
			+ " tabs=" + string.Join(",", tab.onObjects.Append(tab.gameObject).Select(g => g.GetComponent<Image>().fillAmount))
			+ " retry=" + string.Join("|", new[] { retry.spins, retry.bestSpins, retry.coins, retry.xp, retry.totalCoins }.Select(t => t.text))
			+ " prefs=" + string.Join(",", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value));
	}

	static void Main()
	{
		Load();
		string line;
		// ReadLine gives null at the end of input, which ends the run, and each input line yields
		// one report line.
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Frame(line));
		}
	}
}
