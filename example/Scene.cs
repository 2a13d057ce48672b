/*
 * Puts a script into the scene the way a scene file would: a new GameObject carrying the script,
 * with each of the script's unset Text, Image, AudioSource, GameObject and Sprite fields filled
 * with a new object of its own (a Sprite is a blank placeholder). The GameObjects start hidden,
 * as the game's panels do, but for those named in shown.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	public static T Add<T>(string name, params string[] shown) where T : MonoBehaviour, new()
	{
		T script = new GameObject(name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null)
				continue;
			if (field.FieldType == typeof(Sprite))
				field.SetValue(script, new Sprite());
			else if (field.FieldType == typeof(Text))
				field.SetValue(script, new GameObject(field.Name).AddComponent<Text>());
			else if (field.FieldType == typeof(Image))
				field.SetValue(script, new GameObject(field.Name).AddComponent<Image>());
			else if (field.FieldType == typeof(AudioSource))
				field.SetValue(script, new GameObject(field.Name).AddComponent<AudioSource>());
			else if (field.FieldType == typeof(GameObject))
			{
				GameObject part = new GameObject(field.Name);
				part.SetActive(Array.IndexOf(shown, field.Name) >= 0);
				field.SetValue(script, part);
			}
		}
		return script;
	}
}
