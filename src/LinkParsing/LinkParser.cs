using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LinkParsing
{
    internal static class LinkParser
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<LinkItem> ParseLinks(string html)
        {
            List<LinkItem> links = new List<LinkItem>();
            // Singleline lets '.' cross newlines, so links spread over several lines still match.
            // Input with no matches gives an empty list.
            foreach (object match in Regex.Matches(html, Strings.LookupTable.Get(0), RegexOptions.Singleline))
            {
                string inner = ((Match)match).Groups[1].Value;
                LinkItem link;
                Match hrefMatch;
                // When the address pattern does not match, Href keeps its default value.
                link = default(LinkItem);
                hrefMatch = Regex.Match(inner, Strings.LookupTable.Get(34), RegexOptions.Singleline);
                if (hrefMatch.Success)
                {
                    link.Href = hrefMatch.Groups[1].Value;
                }
                string text;
                // The visible text is the inner content with every match of this pattern removed.
                text = Regex.Replace(inner, Strings.LookupTable.Get(66), "", RegexOptions.Singleline);
                link.Text = text;
                links.Add(link);
            }
            return links;
        }
    }
}
