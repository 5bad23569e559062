using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A place where units enter the battle. The static list is not cleared by a level load, so
/// ReInitSpawnPoints empties it.
/// </summary>
public class UnitSpawnPoint : MonoBehaviour
{
	public static List<UnitSpawnPoint> spawnPoints = new List<UnitSpawnPoint>();
	
	void Awake()
	{
		spawnPoints.Add(this);
	}
	
	public static void ReInitSpawnPoints()
	{
		spawnPoints.Clear();
	}
}
