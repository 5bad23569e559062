using UnityEngine;

/// <summary>
/// The HUD radio. The static SetGUIVisible reaches the Radio of the loaded level.
/// </summary>
public class Radio : MonoBehaviour
{
	public Texture2D texture;
	public Rect rect;
	static Radio instance;
	bool visible = true;
	
	void Awake()
	{
		instance = this;
	}
	
	public static void SetGUIVisible(bool visible)
	{
		instance.visible = visible;
	}
	
	void OnGUI()
	{
		if (visible)
		{
			GUI.DrawTexture(rect, texture);
		}
	}
}
