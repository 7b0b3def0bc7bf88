/*
 * Scans HTML text with regular expressions for anchor elements, from an opening "<a" to the
 * nearest "</a>", and for each one builds a LinkItem holding its double-quoted href value and its
 * text with every tag stripped, returned in document order.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public struct LinkItem
{
    public string Href;
    public string Text;

    public override string ToString()
    {
        // Shows the stripped link text; a default LinkItem returns null here.
        return Text;
    }
}

namespace LinkExtraction
{
    internal static class LinkParser
    {
        public static List<LinkItem> ParseLinks(string file)
        {
            List<LinkItem> list = new List<LinkItem>();

            // 1.
            // Find all matches in file.
            MatchCollection m1 = Regex.Matches(file, @"(<a.*?>.*?</a>)",
                RegexOptions.Singleline);

            // 2.
            // Loop over each match.
            foreach (Match m in m1)
            {
                string value = m.Groups[1].Value;
                LinkItem i = new LinkItem();

                // 3.
                // Get href attribute.
                Match m2 = Regex.Match(value, @"href=\""(.*?)\""",
                    RegexOptions.Singleline);
                // Only a double-quoted href is matched, so a link without one keeps Href null.
                if (m2.Success)
                {
                    i.Href = m2.Groups[1].Value;
                }

                // 4.
                // Remove inner tags from text.
                string t = Regex.Replace(value, @"\s*<.*?>\s*", "",
                    RegexOptions.Singleline);
                // The pattern also removes whitespace around each tag: "<a href=\"x\"> Home </a>"
                // gives "Home", and "a <b>b</b>" gives "ab".
                i.Text = t;

                list.Add(i);
            }
            return list;
        }
    } // end of class
}
