/*
 * Pulls link entries out of an HTML string using three regular expressions from
 * Strings.LookupTable. The first finds each block, the second picks an Href out of that block, and
 * the third strips the text it matches to leave the Text. Entries come back in a new list, in the
 * order the blocks appear.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace HtmlLinks
{
    internal static class LinkParser
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<LinkItem> ParseLinks(string html)
        {
            List<LinkItem> list = new List<LinkItem>();

            foreach (object obj in Regex.Matches(html, Strings.LookupTable.Get(0), RegexOptions.Singleline))
            {
                Match match = (Match)obj;

                string value = match.Groups[1].Value;
                LinkItem item;
                item = default(LinkItem);

                // When this second pattern finds nothing, Href keeps its default value.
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
