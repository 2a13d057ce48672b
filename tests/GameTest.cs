using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Before each test: every object goes, the static fields of the game's scripts and of the ad
/// SDK's stand-in are reset, PlayerPrefs are wiped, and what the game prints is caught.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter printed = new StringWriter();

	protected GameTest()
	{
		Component left;
		while ((left = Object.FindObjectOfType<Component>()) != null)
			Object.Destroy(left.gameObject);
		Application.LoadLevel(0);
		foreach (Type type in typeof(Clock).Assembly.GetTypes().Concat(typeof(Supersonic).Assembly.GetTypes()))
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
		PlayerPrefs.DeleteAll();
		AudioListener.pause = false;
		AudioListener.volume = 1;
		Console.SetOut(printed);
	}

	/// <summary>A question scene's Clock, with the MusicManager that the Splash scene left.</summary>
	protected static Clock QuestionScene(int firstInLevelCheck)
	{
		Scene.Add<MusicManager>("MusicManager");
		Clock clock = Scene.Add<Clock>("Clock");
		clock.gameObject.AddComponent<AudioSource>();
		clock.firstInLevelCheck = firstInLevelCheck;
		return clock;
	}

	/// <summary>The button, 1 to 3, whose label shows the value.</summary>
	protected static int ButtonShowing(int value, params Text[] answers)
	{
		return Array.FindIndex(answers, answer => answer.text == value.ToString()) + 1;
	}

	/// <summary>
	/// A wrong button shows game over; the right one dings and, 0.3 s later, loads the next scene.
	/// </summary>
	protected static void AnswerWrongThenRight(Action<int> press, int right, GameObject gameOver)
	{
		Assert.InRange(right, 1, 6);
		press(right == 1 ? 2 : 1);
		Assert.True(gameOver.activeSelf);
		press(right);
		Assert.True(MusicManager.instance.ding.isPlaying);
		Engine.Run(0.32f);
		Assert.Equal(7, Application.loadedLevel);
	}
}
