using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A ship in the battle. The static list of live units is not cleared by a level load, so
/// ReInitUnits empties it.
/// </summary>
public class Unit : MonoBehaviour
{
	public static List<Unit> units = new List<Unit>();
	
	void Awake()
	{
		units.Add(this);
	}
	
	public static void ReInitUnits()
	{
		units.Clear();
	}
}
