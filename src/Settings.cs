using System.Collections.Generic;
using System.IO;

/// <summary>
/// Writes values into an INI file.
/// </summary>
internal class Settings
{
	private readonly string path;

	public Settings(string path)
	{
		this.path = path;
	}

	/// <summary>
	/// Writes key=value under [section], replacing the old value and adding the section when it is
	/// missing.
	/// </summary>
	public void WriteValue(string section, string key, string value)
	{
		List<string> lines = File.Exists(this.path) ? new List<string>(File.ReadAllLines(this.path)) : new List<string>();
		int index = lines.FindIndex(line => line.Trim() == "[" + section + "]");
		if (index == -1)
		{
			lines.Add("[" + section + "]");
			index = lines.Count - 1;
		}
		int end = index + 1;
		while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
		{
			end++;
		}
		int found = lines.FindIndex(index + 1, end - index - 1, line => line.Split('=')[0].Trim() == key);
		if (found == -1)
		{
			lines.Insert(end, key + "=" + value);
		}
		else
		{
			lines[found] = key + "=" + value;
		}
		File.WriteAllLines(this.path, lines);
	}
}
