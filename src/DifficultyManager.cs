using UnityEngine;

public class DifficultyManager : MonoBehaviour
{
	public float pointsPerLevel = 1000.0f;
	
	/// <summary>
	/// The level starts at 1 and rises by one for each pointsPerLevel points of the player's score.
	/// </summary>
	public int level
	{
		get
		{
			return 1 + (int)(GameManager.playerScore / pointsPerLevel);
		}
	}
}
