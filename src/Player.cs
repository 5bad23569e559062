using UnityEngine;

/// <summary>
/// The player's ship, with its part of the HUD: the cannon ammo, rocket and lives counts, drawn
/// beside GameManager's icons for them.
/// </summary>
public class Player : MonoBehaviour
{
	public static Player _player;
	
	public int cannonAmmoCount = 100;
	public int rocketAmmoCount = 10;
	public int livesCount = 3;
	public GUILabel cannonAmmoCountLabel;
	public GUILabel rocketAmmoCountLabel;
	public GUILabel livesCountLabel;
	
	void Awake()
	{
		_player = this;
		cannonAmmoCountLabel.Init(cannonAmmoCount.ToString());
		rocketAmmoCountLabel.Init(rocketAmmoCount.ToString());
		livesCountLabel.Init(livesCount.ToString());
	}
	
	public void SetGUIVisible(bool visible)
	{
		cannonAmmoCountLabel.visible = visible;
		rocketAmmoCountLabel.visible = visible;
		livesCountLabel.visible = visible;
	}
}
