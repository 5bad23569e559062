using UnityEngine;

/// <summary>
/// A HUD icon that the scene places at its position. It draws its texture at the texture's own
/// size while visible.
/// </summary>
public class MyGUIIcon : MonoBehaviour
{
	public Texture2D texture;
	public Vector2 position;
	public bool visible = true;
	Rect rect;
	
	public void Init()
	{
		rect = new Rect(position.x, position.y, texture.width, texture.height);
	}
	
	void OnGUI()
	{
		if (visible)
		{
			GUI.DrawTexture(rect, texture);
		}
	}
}
