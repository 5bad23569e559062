using UnityEngine;

/// <summary>
/// A menu window's rect and the alpha that its window function applies to what it draws.
/// </summary>
public class SDWindowInfo
{
	public Rect rect;
	public float UIAlpha;
	public float targetAlpha;
	public bool visible;
	public float fadeSpeed;
	
	public SDWindowInfo(Rect rect, float UIAlpha, float targetAlpha, bool visible, float fadeSpeed)
	{
		this.rect = rect;
		this.UIAlpha = UIAlpha;
		this.targetAlpha = targetAlpha;
		this.visible = visible;
		this.fadeSpeed = fadeSpeed;
	}
}
