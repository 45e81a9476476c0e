/*
 * Keeps a best-first list of name and score pairs, capped at _maxEntries, and stores it as JSON in
 * PlayerPrefs under a key. AddEntry asks IsNewEntry whether the score qualifies, places it using
 * GetIndexToInsertPoints, then trims the list back to the cap. Loading replaces the whole list, so
 * load before adding or reading.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LocalHighscore
{

	private class Entry
	{
		public string _name;

		public int _points;

		public Entry()
		{
		}

		public Entry(string name, int points)
		{
			this._name = name;
			this._points = points;
		}
	}

	public int _maxEntries = 5;

	private List<Entry> _entries = new List<Entry>();

	public void GetEntry(int index, out string name, out int points)
	{
		// Slots past the end read as "-" with 0 points, so a display can always show _maxEntries
		// rows.
		if (index >= this._entries.Count)
		{
			name = "-";
			points = 0;
		}
		else
		{
			Entry entry = this._entries[index];
			name = entry._name;
			points = entry._points;
		}
	}

	private void InnerLoadHighscore(string highscoreName)
	{
		string json = PlayerPrefs.GetString(highscoreName, string.Empty);
		this._entries = JsonMapper.ToObject<List<Entry>>(json);
		// A null result is replaced with an empty list so later calls never see null.
		if (this._entries == null)
		{
			this._entries = new List<Entry>();
		}
	}

	private void InnerSaveHighscore(string highscoreName)
	{
		string value = JsonMapper.ToJson(this._entries);
		PlayerPrefs.SetString(highscoreName, value);
	}

	public void LoadHighscore(string highscoreName)
	{
		this.InnerLoadHighscore(highscoreName);
	}

	public void SaveHighscore(string highscoreName)
	{
		this.InnerSaveHighscore(highscoreName);
	}

	public void LoadStandardHighscore()
	{
		this.InnerLoadHighscore("highscore");
	}

	public void SaveStandardHighscore()
	{
		this.InnerSaveHighscore("highscore");
	}

	public bool AddEntry(string name, int points)
	{
		if (!this.IsNewEntry(points))
		{
			return false;
		}
		if (this._entries.Count == 0)
		{
			this._entries.Add(new Entry(name, points));
		}
		else
		{
			// A score equal to existing ones goes ahead of them: with 100, 80, 50 and 80 added,
			// index 1 is returned.
			int indexToInsertPoints = this.GetIndexToInsertPoints(points);
			if (indexToInsertPoints >= 0)
			{
				this._entries.Insert(indexToInsertPoints, new Entry(name, points));
			}
			else
			{
				this._entries.Add(new Entry(name, points));
			}
		}
		// Inserting into a full list pushes the lowest entry past the cap, where it is removed.
		if (this._entries.Count > this._maxEntries)
		{
			this._entries.RemoveRange(this._maxEntries, this._entries.Count - this._maxEntries);
		}
		return true;
	}

	private int GetIndexToInsertPoints(int points)
	{
		if (this._entries.Count == 0)
		{
			return -1;
		}
		// A score at or above the top lands first.
		if (points >= this._entries[0]._points)
		{
			return 0;
		}
		for (int i = 0; i < this._entries.Count - 1; i++)
		{
			if (this._entries[i]._points > points && this._entries[i + 1]._points <= points)
			{
				return i + 1;
			}
		}
		// Means the score is below every entry and belongs at the end.
		return -1;
	}

	public bool IsNewEntry(int points)
	{
		int indexToInsertPoints = this.GetIndexToInsertPoints(points);
		if (indexToInsertPoints >= this._maxEntries + 1)
		{
			return false;
		}
		// A score below all entries is rejected only when the list is already full.
		if (indexToInsertPoints < 0 && this._entries.Count == this._maxEntries)
		{
			return false;
		}
		return true;
	}

	public void ResetHighscore()
	{
		this._entries.Clear();
	}
}
