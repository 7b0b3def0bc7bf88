using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PageScanning.Classes;

internal static class Lib
{
	/// <summary>
	/// The message with its parts filled in.
	/// </summary>
	public static string Format(string text, params string[] args)
	{
		return string.Format(text, args);
	}

	public static string Int2Text(int number, string format)
	{
		return number.ToString(format);
	}

	/// <summary>
	/// The tasks the bot runs.
	/// </summary>
	public static List<string> GetTaskList()
	{
		return new List<string>(Enum.GetNames(typeof(PostURLAction)));
	}

	public static void BindComboboxList(ComboBox box, List<string> list)
	{
		box.DataSource = list;
	}
}
