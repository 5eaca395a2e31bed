// The start: plays the game as the Unity player would. It holds the host's part of each scene
// (the scripts that each scene holds, on their objects) and reads one command a line: tap, send, wait, show, list.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Added to every scene root ahead of the scene's own scripts, so their Awake runs first.
	/// </summary>
	static readonly Type[] Host = { typeof(AudioManager), typeof(UIRoot), typeof(NGUIUtilScalableUIRoot) };

	public static int Main(string[] args)
	{
		// "--screen 720x1280" splits on 'x' into 720 and 1280; the size must be the next argument.
		int screen = Array.IndexOf(args, "--screen");
		if (screen >= 0) {
			int[] size = args[screen + 1].Split('x').Select(int.Parse).ToArray();
			Screen.SetResolution(size[0], size[1], true);
		}
		Launch();
		string line;
		// Each line of standard input is one command, until input ends.
		while ((line = Console.ReadLine()) != null) {
			Run(line);
		}
		return 0;
	}

	/// <summary>Reads the saved preferences and loads TopScene.</summary>
	public static void Launch()
	{
		PlayerPrefs.Reload();
		// Only registers builders; a scene is built when LoadScene names it.
		Scene("TopScene", typeof(TopSceneController), typeof(BtnActController), typeof(JudgeDeviceController), typeof(ImobileIconShow));
		Scene("RoomSelectScene", typeof(RoomSelectSceneController), typeof(BtnActController), typeof(ImobileIconShow));
		Scene("galleryScene", typeof(GalleryScene), typeof(BtnActController));
		Scene("ClearScene", typeof(BtnActController), typeof(ImobileIconShow));
		Scene("HintScene", typeof(BtnActController), typeof(ImobileIconShow));
		for (int n = 1; n <= 10; n++) {
			// Stage1 to Stage10 are looked up by name in the game's assembly; n=7 gives Stage7 in
			// "Room007".
			Type stage = typeof(GameManager).Assembly.GetType("Stage" + n);
			Scene("Room" + n.ToString("000"), stage, typeof(ImobileIconFalse));
		}
		// The += calls append to builders registered above and must follow them, since reading a
		// missing key throws. They run after the host and stage scripts are added.
		Engine.Builders["Room001"] += root => root.AddComponent<JsonOnLoad>();
		Engine.Builders["Room007"] += root => root.transform.FindChild("goBlindTouch").gameObject.SetActive(false);
		Engine.Builders["Room008"] += root => {
			root.transform.FindChild("goPanelView4").gameObject.AddComponent<Gmove>();
			GameObject safe = root.transform.FindChild("goZmSafe").gameObject;
			safe.AddComponent<Lungmove>();
			safe.SetActive(false);
		};
		Engine.Builders["Room010"] += root => {
			GameObject fridge = root.transform.FindChild("goZmRefrigeraror").gameObject;
			GameObject heart = root.transform.FindChild("goHeartInRefrigerator").gameObject;
			// Reparenting under the fridge makes deactivating the fridge also hide the heart,
			// since activeInHierarchy checks the parent.
			heart.transform.parent = fridge.transform;
			heart.AddComponent<Heartmove>();
			fridge.SetActive(false);
		};
		Engine.LoadScene("TopScene");
	}

	static void Scene(string name, params Type[] scripts)
	{
		Engine.Builders[name] = root => {
			foreach (Type script in Host.Concat(scripts)) {
				root.AddComponent(script);
			}
			// Hides HelpPanel in Room001 and in every scene that has BtnActController.
			if (name == "Room001" || scripts.Contains(typeof(BtnActController))) {
				root.transform.FindChild("HelpPanel").gameObject.SetActive(false);
			}
		};
	}

	/// <summary>NAME, or NAME#k for the k-th object of that name in the current scene.</summary>
	public static GameObject Find(string name)
	{
		string[] parts = name.Split('#');
		int k = parts.Length > 1 ? int.Parse(parts[1]) : 1;
		// "OpenButton(Clone)#3" skips two matches and returns the third, in AllObjects order
		// (parents before children, inactive ones included); no match gives null.
		return Engine.AllObjects().Where(o => o.name == parts[0]).Skip(k - 1).FirstOrDefault();
	}

	public static void Run(string line)
	{
		// A null separator splits on whitespace; lines starting with # are skipped as comments.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return;
		}
		GameObject target = words.Length > 1 ? Find(words[1]) : null;
		switch (words[0]) {
		case "tap":
			// With a function name given, an unknown name falls back to the scene root's child of
			// that name, which FindChild makes when absent.
			if (target == null && words.Length > 2) {
				target = Engine.SceneRoot.transform.FindChild(words[1]).gameObject;
			}
			if (Missing(target, words[1])) {
				return;
			}
			if (!target.activeInHierarchy) {
				Engine.Print(words[1] + " is inactive");
				return;
			}
			// Any disabled collider blocks the tap; an object with no collider passes.
			if (target.GetComponents<Collider>().Any(c => !c.enabled)) {
				Engine.Print(words[1] + " cannot be touched");
				return;
			}
			if (words.Length > 2) {
				GameButtonManager button = target.GetComponent<GameButtonManager>();
				// The arguments are reset first so values from an earlier tap don't carry over.
				// Each later word that parses as an int sets intArgument and any other word sets
				// strArgument, so the last of each kind wins.
				button.functionName = words[2];
				button.intArgument = 0;
				button.strArgument = "";
				foreach (string word in words.Skip(3)) {
					if (int.TryParse(word, out int number)) {
						button.intArgument = number;
					} else {
						button.strArgument = word;
					}
				}
			}
			// The click is the input at the start of one frame, before that frame's Starts,
			// Updates and coroutines.
			Engine.Frame(() => target.SendMessage("OnClick"));
			break;
		case "send":
			if (Missing(target, words[1])) {
				return;
			}
			if (words.Length > 3) {
				// "send X f 3" passes the int 3 and "send X f on" the string; words after the
				// fourth are ignored.
				object value = int.TryParse(words[3], out int number) ? number : words[3];
				Engine.Frame(() => target.SendMessage(words[2], value));
			} else {
				Engine.Frame(() => target.SendMessage(words[2]));
			}
			break;
		case "wait":
			// Invariant culture keeps "0.5" parsing in any locale; Wait rounds to 60 frames a
			// second, so 0.5 plays 30 frames.
			Engine.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "show":
			if (Missing(target, words[1])) {
				return;
			}
			UISprite sprite = target.GetComponents<UISprite>().FirstOrDefault();
			UIWidget widget = target.GetComponents<UIWidget>().FirstOrDefault();
			// A missing sprite or widget prints an empty value.
			Engine.Print(words[1] + " active=" + target.activeInHierarchy + " position=" + target.transform.localPosition + " scale=" + target.transform.localScale
				+ " sprite=" + sprite?.spriteName + " alpha=" + widget?.color.a.ToString(CultureInfo.InvariantCulture)
				+ " components=" + string.Join(",", target.GetComponents<Component>().Select(c => c.GetType().Name)));
			break;
		case "list":
			foreach (GameObject o in Engine.AllObjects().Where(o => o.activeInHierarchy)) {
				Engine.Print(o.name);
			}
			break;
		default:
			Engine.Print("unknown command " + words[0]);
			break;
		}
	}

	static bool Missing(GameObject target, string name)
	{
		// Reports the missing name and tells the caller to stop the command.
		if (target == null) {
			Engine.Print(name + " is not in the scene");
		}
		return target == null;
	}
}
