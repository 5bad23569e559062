using UnityEngine;

/// <summary>
/// A HUD text that the scene places at its rect. It draws itself while visible.
/// </summary>
public class GUILabel : MonoBehaviour
{
	public Rect rect;
	public bool visible = true;
	string text = string.Empty;
	
	public void Init(string text)
	{
		SetText(text);
	}
	
	public void SetText(string text)
	{
		this.text = text;
	}
	
	void OnGUI()
	{
		if (visible)
		{
			GUI.Label(rect, text);
		}
	}
}
