using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The records table, highest score first and at most maxCount entries, saved in a file under
/// Application.persistentDataPath, one entry a line: the score, a tab and the name.
/// </summary>
public static class Records
{
	const int maxCount = 10;
	
	public class Item
	{
		public string userName;
		public float score;
		
		public Item(string userName, float score)
		{
			this.userName = userName;
			this.score = score;
		}
	}
	
	public static List<Item> items = new List<Item>();
	
	static string path
	{
		get
		{
			return Path.Combine(Application.persistentDataPath, "records.txt");
		}
	}
	
	public static void LoadRecords()
	{
		items.Clear();
		if (!File.Exists(path))
		{
			return;
		}
		foreach (string line in File.ReadAllLines(path))
		{
			string[] fields = line.Split(new char[] { '\t' }, 2);
			items.Add(new Item(fields[1], float.Parse(fields[0], CultureInfo.InvariantCulture)));
		}
	}
	
	public static void SaveRecords()
	{
		List<string> lines = new List<string>();
		foreach (Item item in items)
		{
			lines.Add(item.score.ToString("R", CultureInfo.InvariantCulture) + "\t" + item.userName);
		}
		File.WriteAllLines(path, lines);
	}
	
	/// <summary>
	/// The index at which the score enters the table, after any equal score, or -1 where it does
	/// not make the table.
	/// </summary>
	public static int IsNewRecord(float score)
	{
		int index = 0;
		while (index < items.Count && items[index].score >= score)
		{
			index++;
		}
		return index < maxCount ? index : -1;
	}
	
	public static void SetRecord(int index, string userName, float score)
	{
		items.Insert(index, new Item(userName, score));
		if (items.Count > maxCount)
		{
			items.RemoveRange(maxCount, items.Count - maxCount);
		}
	}
}
