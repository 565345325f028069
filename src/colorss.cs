/*
 * Lets UI callers switch the sprite's tint between activeColor and the colour the sprite had at
 * Start.
 */
using UnityEngine;

public class colorss : MonoBehaviour 
{
	public Color activeColor = new Color(0, 255, 0, 255);
	private Color baseColor;

	void Start() 
	{
		baseColor = GetComponent<UISprite>().color;
	}

	public void SetActiveColor ()
	{
		GetComponent<UISprite>().color = activeColor;
	}

	public void SetBaseColor ()
	{
		GetComponent<UISprite>().color = baseColor;
	}
}
