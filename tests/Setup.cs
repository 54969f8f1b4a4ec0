using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch: the engine, the saved prefs and the game's statics are reset,
/// the example's scenes are registered, and what the stand-ins print is kept in Output.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const float Step = 1f / 30;
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Host.Reset();
		foreach (Type type in typeof(menu).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			type.TypeInitializer?.Invoke(null, null);
		}
		Console.SetOut(output);
		Scenes.Register();
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frame(Step);
	}

	// As the game goes: the menu first, then the level.
	protected static void Play(int level)
	{
		Load("Menu");
		Load("Level" + level);
	}

	protected static void Wait(float seconds) { Host.Run(seconds, Step); }

	protected static void Press(string key)
	{
		Host.PressKey(key);
		Host.Frame(Step);
	}

	protected static void Click(string method, string image = null)
	{
		Program.Click(method, image);
		Host.Frame(Step);
	}

	// Fires at the target and runs frames until the bullet is gone.
	protected static void Shoot(string target)
	{
		Program.Fire(target);
		Fly();
	}

	protected static void Fly()
	{
		for (int frames = 0; frames < 900 && Obj("Bullet(Clone)"); frames++) Host.Frame(Step);
	}

	protected static GameObject Obj(string path) { return Program.Find(path); }

	protected static T Script<T>() where T : Component { return UnityEngine.Object.FindObjectOfType<T>(); }
}
