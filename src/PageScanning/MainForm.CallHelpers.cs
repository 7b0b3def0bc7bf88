/*
 * Gives the form a flat set of static helpers. Each one takes its arguments as `object`, casts
 * them to one concrete framework or project type, and forwards to a single member of that type.
 * Results come back boxed as `object` or as a plain value type, so callers can chain helpers
 * without holding typed locals. Paired helpers must be called in order: an open or lock call is
 * followed by its matching close or exit. A wrong argument type fails at the cast with
 * `InvalidCastException`, and a null string followed by an instance call fails with
 * `NullReferenceException`.
 */
namespace PageScanning
{
  public partial class MainForm : System.Windows.Forms.Form, BotContracts.IBotController
  {
    /// <summary>
    /// Uses the static `Regex.Match`, which caches the parsed pattern. A failed match returns a
    /// `Match` whose `Success` is false rather than null. Its groups are reached through
    /// `GetMatchGroups` and then `GetGroup`.
    /// </summary>
    internal static object RegexMatch(object input, object pattern)
    {
        return System.Text.RegularExpressions.Regex.Match((string)input, (string)pattern);
    }
    /// <summary>
    /// Index 0 is the whole match and 1 is the first capture group. An index with no group returns
    /// an unsuccessful group with an empty value instead of throwing.
    /// </summary>
    internal static object GetGroup(object groups, int index)
    {
        return ((System.Text.RegularExpressions.GroupCollection)groups)[index];
    }
    /// <summary>
    /// `Convert.ToInt32` turns a null string into 0 but throws `FormatException` on text such as
    /// "12a". `ParseInt` further down instead throws on null.
    /// </summary>
    internal static int ConvertToInt(object text)
    {
        return System.Convert.ToInt32((string)text);
    }
    /// <summary>
    /// Lowercases with the invariant culture, so "ITEM" becomes "item" whatever the machine culture
    /// is. `ToLowerInvariantValue` behaves the same.
    /// </summary>
    internal static object ToLowerInvariantText(object text)
    {
        return ((string)text).ToLowerInvariant();
    }
    internal static int GetQueueActionCount(object queue)
    {
        return ((System.Collections.Generic.Queue<global::PageScanning.Classes.QueueAction>)queue).Count;
    }
    /// <summary>
    /// The cast accepts a `string[]` as well, through array covariance. Null elements add nothing,
    /// so { "a", null, "b" } gives "ab".
    /// </summary>
    internal static object ConcatParts(object parts)
    {
        return string.Concat((object[])parts);
    }
    internal static object GetDocumentBody(object document)
    {
        return ((System.Windows.Forms.HtmlDocument)document).Body;
    }
    internal static object GetDocumentUrl(object document)
    {
        return ((System.Windows.Forms.HtmlDocument)document).Url;
    }
    /// <summary>
    /// `Replace("a-b-c", "-", "")` gives "abc". A null `oldValue` throws `ArgumentNullException`,
    /// an empty one throws `ArgumentException`, and a null `newValue` simply deletes each
    /// occurrence.
    /// </summary>
    internal static object ReplaceText(object text, object oldValue, object newValue)
    {
        return ((string)text).Replace((string)oldValue, (string)newValue);
    }
    internal static void RefreshBrowser(object browser, System.Windows.Forms.WebBrowserRefreshOption option)
    {
        ((System.Windows.Forms.WebBrowser)browser).Refresh(option);
    }
    internal static object GetExceptionMessage(object exception)
    {
        return ((System.Exception)exception).Message;
    }
    /// <summary>
    /// Every argument is cast to `string`, so passing a number throws. `ConcatObjects` is the
    /// helper that accepts non-strings.
    /// </summary>
    internal static object ConcatThree(object first, object second, object third)
    {
        return string.Concat((string)first, (string)second, (string)third);
    }
    internal static object TrimText(object text)
    {
        return ((string)text).Trim();
    }
    internal static void CloseWriter(object writer)
    {
        ((System.IO.TextWriter)writer).Close();
    }
    internal static object GetStartupPath()
    {
        return System.Windows.Forms.Application.StartupPath;
    }
    /// <summary>
    /// Returns 0 when the frame has no debug symbols to map it to a source line.
    /// </summary>
    internal static int GetStackLineNumber(object frame)
    {
        return ((System.Diagnostics.StackFrame)frame).GetFileLineNumber();
    }
    internal static object GetMemberName(object member)
    {
        return ((System.Reflection.MemberInfo)member).Name;
    }
    internal static void CloseStream(object stream)
    {
        ((System.IO.Stream)stream).Close();
    }
    internal static object GetBrowserDocumentText(object browser)
    {
        return ((System.Windows.Forms.WebBrowser)browser).DocumentText;
    }
    /// <summary>
    /// `start + length` must not exceed the text length. For example, "abcdef" with 2 and 3 gives
    /// "cde", while 4 and 3 throws `ArgumentOutOfRangeException`.
    /// </summary>
    internal static object SubstringRange(object text, int start, int length)
    {
        return ((string)text).Substring(start, length);
    }
    internal static object GetDocumentLinks(object document)
    {
        return ((System.Windows.Forms.HtmlDocument)document).Links;
    }
    internal static uint ComputeStringHash(object text)
    {
        return HashHelper.ComputeStringHash((string)text);
    }
    internal static object ToLowerInvariantValue(object text)
    {
        return ((string)text).ToLowerInvariant();
    }
    internal static object GetControls(object control)
    {
        return ((System.Windows.Forms.Control)control).Controls;
    }
    internal static object ConcatFour(object first, object second, object third, object fourth)
    {
        return string.Concat((string)first, (string)second, (string)third, (string)fourth);
    }
    /// <summary>
    /// Splitting "a,,b" on { "," } gives ["a","b"] with `RemoveEmptyEntries` and ["a","","b"] with
    /// `None`.
    /// </summary>
    internal static object SplitByStrings(object text, object separators, System.StringSplitOptions options)
    {
        return ((string)text).Split((string[])separators, options);
    }
    /// <summary>
    /// Returns the text exactly as the `Uri` was built from it, without normalisation.
    /// </summary>
    internal static object GetOriginalUrl(object uri)
    {
        return ((System.Uri)uri).OriginalString;
    }
    internal static object GetPathAndQuery(object uri)
    {
        return ((System.Uri)uri).PathAndQuery;
    }
    internal static bool IsControlEnabled(object control)
    {
        return ((System.Windows.Forms.Control)control).Enabled;
    }
    internal static object GetFirstChild(object element)
    {
        return ((System.Windows.Forms.HtmlElement)element).FirstChild;
    }
    internal static object GetInnerHtml(object element)
    {
        return ((System.Windows.Forms.HtmlElement)element).InnerHtml;
    }
    /// <summary>
    /// The text must match the format exactly, including separators and digit counts, or
    /// `FormatException` is thrown. The provider supplies culture-specific names and symbols.
    /// </summary>
    internal static System.DateTime ParseExactDate(object text, object format, object provider)
    {
        return System.DateTime.ParseExact((string)text, (string)format, (System.IFormatProvider)provider);
    }
    internal static int GetRecordCount(object list)
    {
        return ((System.Collections.Generic.List<ItemRecord>)list).Count;
    }
    /// <summary>
    /// `DateTime` equality compares ticks only, so two values with the same ticks but different
    /// `Kind` count as equal.
    /// </summary>
    internal static bool AreDatesEqual(System.DateTime first, System.DateTime second)
    {
        return first == second;
    }
    internal static object ConvertStringToInts(object text)
    {
        return StringToInts((string)text);
    }
    internal static object GetElementsByTag(object document, object tagName)
    {
        return ((System.Windows.Forms.HtmlDocument)document).GetElementsByTagName((string)tagName);
    }
    internal static void ClearEntries(object list)
    {
        ((System.Collections.Generic.List<PageEntry>)list).Clear();
    }
    /// <summary>
    /// "abcdef" with 1 and 2 gives "adef".
    /// </summary>
    internal static object RemoveText(object text, int start, int count)
    {
        return ((string)text).Remove(start, count);
    }
    /// <summary>
    /// A start equal to the text length returns an empty string, and anything larger throws.
    /// </summary>
    internal static object SubstringFrom(object text, int start)
    {
        return ((string)text).Substring(start);
    }
    internal static int GetElementCount(object elements)
    {
        return ((System.Windows.Forms.HtmlElementCollection)elements).Count;
    }
    internal static object GetPanelControls(object panel)
    {
        return ((System.Windows.Forms.TableLayoutPanel)panel).Controls;
    }
    internal static int GetSortableEntryCount(object list)
    {
        return ((System.Collections.Generic.List<PageEntry>)list).Count;
    }
    /// <summary>
    /// Sorts in place with the default comparer, so `PageEntry` must be comparable, otherwise
    /// `InvalidOperationException` is thrown. The sort is not stable, so equal entries may change
    /// order.
    /// </summary>
    internal static void SortEntries(object list)
    {
        ((System.Collections.Generic.List<PageEntry>)list).Sort();
    }
    internal static object MatchAll(object regex, object input)
    {
        return ((System.Text.RegularExpressions.Regex)regex).Matches((string)input);
    }
    internal static object GetMatchGroups(object match)
    {
        return ((System.Text.RegularExpressions.Match)match).Groups;
    }
    /// <summary>
    /// The count caps the number of pieces, and the last piece keeps any remaining separators.
    /// "a:b:c" split on ':' with count 2 gives ["a","b:c"].
    /// </summary>
    internal static object SplitByChars(object text, object separators, int count)
    {
        return ((string)text).Split((char[])separators, count);
    }
    internal static int GetRowCount(object rows)
    {
        return ((System.Collections.Generic.List<string[]>)rows).Count;
    }
    internal static int GetSelectedIndex(object control)
    {
        return ((System.Windows.Forms.ListControl)control).SelectedIndex;
    }
    internal static int ParseInt(object text)
    {
        return int.Parse((string)text);
    }
    internal static object ConvertStringToStrings(object text)
    {
        return StringToStrings((string)text);
    }
    /// <summary>
    /// Fills an already created array from the static data behind the field handle. The array's
    /// element type and length must match that data.
    /// </summary>
    internal static void InitializeArrayData(object array, System.RuntimeFieldHandle field)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, field);
    }
    internal static int GetIntCount(object list)
    {
        return ((System.Collections.Generic.List<int>)list).Count;
    }
    internal static void AddDuplicatePair(object list, object key, object value)
    {
        ((ListWithDuplicates)list).Add((string)key, (string)value);
    }
    internal static int GetPairCount(object list)
    {
        return ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)list).Count;
    }
    internal static object ConvertIntToText(int number, object format)
    {
        return Lib.Int2Text(number, (string)format);
    }
    internal static void DisposeObject(object disposable)
    {
        ((System.IDisposable)disposable).Dispose();
    }
    /// <summary>
    /// Returns true when the spans are equal, as well as when `first` is shorter.
    /// </summary>
    internal static bool IsTimeSpanLessOrEqual(System.TimeSpan first, System.TimeSpan second)
    {
        return first <= second;
    }
    internal static System.DateTime GetPickerValue(object picker)
    {
        return ((System.Windows.Forms.DateTimePicker)picker).Value;
    }
    internal static void RemoveIntAt(object list, int index)
    {
        ((System.Collections.Generic.List<int>)list).RemoveAt(index);
    }
    internal static void ClearIntList(object list)
    {
        ((System.Collections.Generic.List<int>)list).Clear();
    }
    /// <summary>
    /// `HtmlElement`'s equality operator compares the underlying document nodes, so two wrappers
    /// for the same node are equal. `AreElementsNotEqual` is its negation.
    /// </summary>
    internal static bool AreElementsEqual(object first, object second)
    {
        return (System.Windows.Forms.HtmlElement)first == (System.Windows.Forms.HtmlElement)second;
    }
    /// <summary>
    /// Returns a value from 0 up to `maxValue - 1`. A `maxValue` of 0 returns 0, and a negative one
    /// throws.
    /// </summary>
    internal static int NextRandom(object random, int maxValue)
    {
        return ((System.Random)random).Next(maxValue);
    }
    internal static object GetAllElements(object document)
    {
        return ((System.Windows.Forms.HtmlDocument)document).All;
    }
    internal static object GetElementByName(object elements, object name)
    {
        return ((System.Windows.Forms.HtmlElementCollection)elements)[(string)name];
    }
    internal static void SetInnerText(object element, object text)
    {
        ((System.Windows.Forms.HtmlElement)element).InnerText = (string)text;
    }
    internal static void SleepThread(int milliseconds)
    {
        System.Threading.Thread.Sleep(milliseconds);
    }
    /// <summary>
    /// Must be matched by `UnlockObject` on the same object from the same thread. Exiting a lock
    /// the thread does not hold throws `SynchronizationLockException`.
    /// </summary>
    internal static void LockObject(object target)
    {
        System.Threading.Monitor.Enter(target);
    }
    /// <summary>
    /// The upper bound is exclusive, so (1, 6) yields 1 through 5. Equal bounds return `minValue`.
    /// </summary>
    internal static int NextRandomInRange(object random, int minValue, int maxValue)
    {
        return ((System.Random)random).Next(minValue, maxValue);
    }
    internal static void UnlockObject(object target)
    {
        System.Threading.Monitor.Exit(target);
    }
    internal static void WriteSetting(object settings, object section, object key, object value)
    {
        ((Settings)settings).WriteValue((string)section, (string)key, (string)value);
    }
    /// <summary>
    /// A name that is not a known colour does not throw. It returns a colour with `IsKnownColor`
    /// false and zero ARGB components.
    /// </summary>
    internal static System.Drawing.Color ColorFromName(object name)
    {
        return System.Drawing.Color.FromName((string)name);
    }
    internal static object ConvertIntListToArray(object list)
    {
        return ((System.Collections.Generic.List<int>)list).ToArray();
    }
    /// <summary>
    /// Gives the unmanaged size of the boxed structure's type, as laid out for marshalling rather
    /// than as the managed object.
    /// </summary>
    internal static int GetMarshalSize(object structure)
    {
        return System.Runtime.InteropServices.Marshal.SizeOf(structure);
    }
    /// <summary>
    /// Only valid for memory from `Marshal.AllocHGlobal`, and each block must be freed exactly
    /// once.
    /// </summary>
    internal static void FreeGlobalMemory(System.IntPtr memory)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(memory);
    }
    internal static void AppendTextValue(object textBox, object text)
    {
        ((System.Windows.Forms.TextBoxBase)textBox).AppendText((string)text);
    }
    internal static object GetControlTag(object control)
    {
        return ((System.Windows.Forms.Control)control).Tag;
    }
    internal static object GetMediaPlayer()
    {
        return MediaControl.MediaPlayer.Instance();
    }
    internal static void ExitApplication()
    {
        System.Windows.Forms.Application.Exit();
    }
    /// <summary>
    /// False sorts before true, so (false, true) gives a negative number and (true, false) a
    /// positive one.
    /// </summary>
    internal static int CompareFlags(bool first, bool second)
    {
        return first.CompareTo(second);
    }
    internal static bool AreElementsNotEqual(object first, object second)
    {
        return (System.Windows.Forms.HtmlElement)first != (System.Windows.Forms.HtmlElement)second;
    }
    internal static object GetChildElementsByTag(object element, object tagName)
    {
        return ((System.Windows.Forms.HtmlElement)element).GetElementsByTagName((string)tagName);
    }
    internal static object GetOuterText(object element)
    {
        return ((System.Windows.Forms.HtmlElement)element).OuterText;
    }
    /// <summary>
    /// Calls `ToString` on each argument and treats null as empty, so ("n=", 5) gives "n=5".
    /// </summary>
    internal static object ConcatObjects(object first, object second)
    {
        return string.Concat(first,second);
    }
    /// <summary>
    /// Rounds toward positive infinity: 2.1 gives 3 and -2.1 gives -2.
    /// </summary>
    internal static double CeilingValue(double value)
    {
        return System.Math.Ceiling(value);
    }
    /// <summary>
    /// `StringDictionary` keys ignore case, so "Key" and "key" name the same entry. A null key
    /// throws.
    /// </summary>
    internal static void SetDictionaryValue(object dictionary, object key, object value)
    {
        ((System.Collections.Specialized.StringDictionary)dictionary)[(string)key] = (string)value;
    }
    internal static object GetElementsByNameList(object elements, object name)
    {
        return ((System.Windows.Forms.HtmlElementCollection)elements).GetElementsByName((string)name);
    }
    internal static int GetStringCount(object list)
    {
        return ((System.Collections.Generic.List<string>)list).Count;
    }
    /// <summary>
    /// A missing key returns null rather than throwing.
    /// </summary>
    internal static object GetDictionaryValue(object dictionary, object key)
    {
        return ((System.Collections.Specialized.StringDictionary)dictionary)[(string)key];
    }
    internal static System.Drawing.Point ConvertPointToClient(object control, System.Drawing.Point point)
    {
        return ((System.Windows.Forms.Control)control).PointToClient(point);
    }
    internal static void SetReadOnly(object textBox, bool readOnly)
    {
        ((System.Windows.Forms.TextBoxBase)textBox).ReadOnly = readOnly;
    }
    internal static System.Drawing.Color GetRedColor()
    {
        return System.Drawing.Color.Red;
    }
    /// <summary>
    /// Can return null when the system hands the file to an existing process instead of starting a
    /// new one.
    /// </summary>
    internal static object StartProcess(object fileName)
    {
        return System.Diagnostics.Process.Start((string)fileName);
    }
    internal static object GetLinkData(object link)
    {
        return ((System.Windows.Forms.LinkLabel.Link)link).LinkData;
    }
    internal static void AddItems(object items, object values)
    {
        ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
    }
    internal static void SetSelectedIndex(object control, int index)
    {
        ((System.Windows.Forms.ListControl)control).SelectedIndex = index;
    }
    internal static void ClearTable(object table)
    {
        ((System.Collections.Hashtable)table).Clear();
    }
    /// <summary>
    /// The returned stream stays open until the caller closes it, for example with `CloseStream`.
    /// </summary>
    internal static object OpenReadStream(object client, object address)
    {
        return ((System.Net.WebClient)client).OpenRead((string)address);
    }
    /// <summary>
    /// `GetTableValue` returns null both for a missing key and for a stored null, so this check is
    /// what tells the two apart.
    /// </summary>
    internal static bool HasKey(object table, object key)
    {
        return ((System.Collections.Hashtable)table).ContainsKey(key);
    }
    /// <summary>
    /// Becomes true once the reader's buffer is empty and the underlying stream has no more data.
    /// </summary>
    internal static bool IsEndOfStream(object reader)
    {
        return ((System.IO.StreamReader)reader).EndOfStream;
    }
    internal static bool IsPatternMatch(object input, object pattern)
    {
        return System.Text.RegularExpressions.Regex.IsMatch((string)input, (string)pattern);
    }
    internal static int GetTableCount(object table)
    {
        return ((System.Collections.Hashtable)table).Count;
    }
    internal static object GetTableValue(object table, object key)
    {
        return ((System.Collections.Hashtable)table)[key];
    }
    internal static void SetCancel(object eventArgs, bool cancel)
    {
        ((System.ComponentModel.CancelEventArgs)eventArgs).Cancel = cancel;
    }
    internal static void SetFilterIndex(object dialog, int index)
    {
        ((System.Windows.Forms.FileDialog)dialog).FilterIndex = index;
    }
    /// <summary>
    /// Overwrites any existing file at the path. The returned `FileStream` keeps the file open
    /// until it is closed.
    /// </summary>
    internal static object CreateFile(object path)
    {
        return System.IO.File.Create((string)path);
    }
    internal static object GetConsoleOutput()
    {
        return System.Console.Out;
    }
    internal static System.Type GetExceptionType(object exception)
    {
        return ((System.Exception)exception).GetType();
    }
    internal static void WriteLineText(object writer, object text)
    {
        ((System.IO.TextWriter)writer).WriteLine((string)text);
    }
    /// <summary>
    /// Returns which button the user clicked, from the set chosen by `buttons`.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons)
    {
        return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons);
    }
  }
}
