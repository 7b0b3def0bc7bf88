/*
 * Stores string key/value pairs in order, letting the same key repeat, unlike a dictionary.
 */
using System.Collections.Generic;

public class ListWithDuplicates : List<KeyValuePair<string, string>>
{
    public void Add(string key, string value)
    {
        KeyValuePair<string, string> item = new KeyValuePair<string, string>(key, value);
        this.Add(item);
    }
}
