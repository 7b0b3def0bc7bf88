/*
 * Turns an HTML string into a list of LinkItem values. Each match of a lookup-table pattern gives
 * its group 1 as the raw link. A second pattern takes Href from that text, and the matches of a
 * third pattern are removed from it to form Text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LinkExtraction
{
	internal static class LinkParser
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<LinkItem> ParseLinks(string html)
		{
			List<LinkItem> list = new List<LinkItem>();
			foreach (object obj in Regex.Matches(html, Strings.LookupTable.Get(0), RegexOptions.Singleline))
			{
				string value = ((Match)obj).Groups[1].Value;
				// Href keeps its default when the second pattern finds nothing, but the item is
				// still added.
				LinkItem item = default(LinkItem);
				Match match2 = Regex.Match(value, Strings.LookupTable.Get(34), RegexOptions.Singleline);
				if (match2.Success)
				{
					item.Href = match2.Groups[1].Value;
				}
				string text = Regex.Replace(value, Strings.LookupTable.Get(66), "", RegexOptions.Singleline);
				item.Text = text;
				list.Add(item);
			}
			return list;
		}
	}
}
