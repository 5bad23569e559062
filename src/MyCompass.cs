using UnityEngine;

/// <summary>
/// The HUD compass. Whether it shows is static, so it outlives a level reload until ReInitCompass
/// puts it back to a new level's state.
/// </summary>
public class MyCompass : MonoBehaviour
{
	public Texture2D texture;
	public Rect rect;
	static bool visible = true;
	
	public static void SetGUIVisible(bool visible)
	{
		MyCompass.visible = visible;
	}
	
	public static void ReInitCompass()
	{
		visible = true;
	}
	
	void OnGUI()
	{
		if (visible)
		{
			GUI.DrawTexture(rect, texture);
		}
	}
}
