// Stand-in for the NGUI user-interface kit: only the widgets and members the game's scripts call.
// Nothing is rendered; widgets hold their text, sprite names and values for the host to show.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName = "";

	public UIAtlas.Sprite sprite
	{
		get { return atlas == null ? null : atlas.GetSprite(spriteName); }
		set { spriteName = value.name; }
	}

	/// <summary>
	/// Does nothing, whereas NGUI's MakePixelPerfect resizes the widget to its sprite's pixel size.
	/// </summary>
	public void MakePixelPerfect()
	{
	}
}

public class UISlicedSprite : UISprite
{
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
}

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
	}

	public Sprite GetSprite(string name)
	{
		// Any name gives a sprite here; NGUI's GetSprite gives null for a name that is not in the
		// atlas.
		return new Sprite { name = name };
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200f;

	/// <summary>
	/// Lays the children out in one column, top down, in child order. NGUI's grid also uses
	/// cellWidth, a column count and optional sorting by name.
	/// </summary>
	public void Reposition()
	{
		int i = 0;
		foreach (GameObject child in gameObject.Hierarchy())
			if (child.transform.parent == transform)
				child.transform.localPosition = new Vector3(0, -cellHeight * i++, 0);
	}
}

public class SpringPosition : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null)
			sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
		if ((transform.localPosition - target).magnitude < 0.5f)
		{
			transform.localPosition = target;
			enabled = false;
		}
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	string mSelection;

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value)
				return;
			mSelection = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, value);
		}
	}
}

public class Localization : MonoBehaviour
{
	public static Localization instance;
	public TextAsset[] languages;
	public string currentLanguage;

	void Awake()
	{
		instance = this;
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		GameObject child = new GameObject("Sprite");
		child.transform.parent = go.transform;
		UISprite sprite = child.AddComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}
}
