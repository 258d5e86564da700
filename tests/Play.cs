using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the host does: example's scene builders, frames at 30 a second, mouse input.
/// </summary>
public static class Play
{
	public const float Step = 1f / 30;

	static Play()
	{
		Scenes.Register();
	}

	/// <summary>
	/// A fresh player (no saved coins, level or bonus) in the named scene, after its first frame.
	/// </summary>
	public static void Start(string scene, int coins = 500)
	{
		PlayerPrefs.DeleteAll();
		new c_user(null);
		PlayerPrefs.SetInt("c_user_coin", coins);
		Load(scene);
	}

	public static void Load(string scene)
	{
		Engine.LoadScene(scene);
		Engine.Frame(Step);
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Mathf.Round(seconds / Step); i > 0; i--)
			Engine.Frame(Step);
	}

	public static void Send(string obj, string method)
	{
		GameObject.Find(obj).SendMessage(method);
		Engine.Frame(Step);
	}

	public static void Drag(float x1, float y1, float x2, float y2)
	{
		Input.mousePosition = new Vector3(x1, y1, 0);
		Input.SetMouseButton(true);
		for (int i = 0; i <= 10; i++)
		{
			Input.mousePosition = new Vector3(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, 0);
			Engine.Frame(Step);
		}
		Input.SetMouseButton(false);
		Engine.Frame(Step);
	}

	public static T Get<T>(string obj) where T : class
	{
		return GameObject.Find(obj).GetComponent<T>();
	}

	public static string Text(string obj)
	{
		return Get<UILabel>(obj).text;
	}

	public static string[] Texts(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Select(g => g.GetComponent<UILabel>().text).ToArray();
	}

	public static int Coins
	{
		get { return PlayerPrefs.GetInt("c_user_coin"); }
	}
}
