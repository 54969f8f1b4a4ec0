using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: starts on "Menu" and runs typed commands, one a line, until the input
/// ends or the game quits.
/// </summary>
public static class Program
{
	const float Step = 1f / 30;

	public static void Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Application.LoadLevel("Menu");
		Host.Frame(Step);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line);
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				Console.WriteLine("usage: load SCENE | click METHOD [OBJECT] | key KEY | fire TARGET | wait SECONDS | set KEY VALUE | get KEY | show [NAME]");
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "load":
				Application.LoadLevel(words[1]);
				Host.Frame(Step);
				break;
			case "click":
				Click(words[1], words.Length > 2 ? words[2] : null);
				Host.Frame(Step);
				break;
			case "key":
				Host.PressKey(words[1]);
				Host.Frame(Step);
				break;
			case "fire":
				Fire(words[1]);
				Host.Frame(Step);
				break;
			case "wait":
				Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture), Step);
				break;
			case "set":
				if (words[2].Contains('.')) PlayerPrefs.SetFloat(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
				else PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
				break;
			case "get":
				float saved = PlayerPrefs.GetFloat(words[1], float.NaN);
				Console.WriteLine(words[1] + " = " + (float.IsNaN(saved) ? PlayerPrefs.GetInt(words[1]).ToString() : saved.ToString()));
				break;
			case "show":
				Show(words.Length > 1 ? words[1] : null);
				break;
			default:
				throw new FormatException();
		}
	}

	// A button press: the public method of the active script that has it, given OBJECT's Image.
	public static void Click(string methodName, string objectName)
	{
		foreach (MonoBehaviour script in Host.Scripts().Where(s => s.gameObject.activeInHierarchy))
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
			if (method == null) continue;
			GameObject holder = objectName == null ? null : Find(objectName);
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { holder ? holder.GetComponent<Image>() : null };
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException, script);
			}
			return;
		}
		Console.WriteLine("no active script has " + methodName);
	}

	public static void Fire(string targetPath)
	{
		Gun gun = UnityEngine.Object.FindObjectOfType<Gun>();
		GameObject target = Find(targetPath);
		if (!gun || !target)
		{
			Console.WriteLine(gun ? "no " + targetPath : "no active gun");
			return;
		}
		gun.transform.LookAt(target.transform);
		gun.Shoot();
	}

	// An object by name, active ones first, or PARENT/CHILD.
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		GameObject found = Host.Objects.OrderByDescending(o => o.activeInHierarchy).FirstOrDefault(o => o.name == names[0]);
		foreach (string child in names.Skip(1))
		{
			Transform part = found ? found.transform.FindChild(child) : null;
			found = part ? part.gameObject : null;
		}
		return found;
	}

	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", health " + UserInterface.healthOfPlayer);
			Console.WriteLine("active: " + string.Join(", ", Host.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
			return;
		}
		GameObject go = Find(name);
		if (!go)
		{
			Console.WriteLine("no " + name);
			return;
		}
		string text = name + ": " + (go.activeInHierarchy ? "active" : "inactive");
		Text label = go.GetComponent<Text>();
		if (label) text += ", text \"" + label.text + "\", alpha " + label.color.a;
		Image image = go.GetComponent<Image>();
		if (image) text += ", fill " + image.fillAmount + ", colour " + image.color + ", rotation " + go.transform.rotation;
		if (!label && !image) text += ", at " + go.transform.position;
		AudioSource source = go.GetComponent<AudioSource>();
		if (source) text += ", volume " + source.volume + (source.enabled ? "" : " (off)");
		Behaviour view = (Behaviour)go.GetComponent<Camera>() ?? go.GetComponent<Projector>();
		if (view) text += ", " + view.GetType().Name.ToLowerInvariant() + (view.enabled ? " on" : " off");
		ParticleEmitter emitter = go.GetComponent<ParticleEmitter>();
		if (emitter) text += emitter.emit ? ", emitting" : ", not emitting";
		Console.WriteLine(text);
	}
}
