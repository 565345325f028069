// Small replacement for NGUI's widgets: UILabel (text) and UISprite (enabled, colour, sprite name).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";

	public override string State () { return "label \"" + text + "\""; }
}

public class UISprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public string spriteName = "";

	public override string State () { return "sprite " + (enabled ? "on" : "off") + " '" + spriteName + "' " + color; }
}
