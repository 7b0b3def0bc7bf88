/*
 * A Windows Forms window drives the page in its embedded browser through repeated cycles. A cycle
 * starts from the Start button, or when a page finishes loading while cycleRunning is set.
 * RunCycle then looks at the head of actionQueue and either applies a filter, clicks a candidate
 * button, or scans the configured entries. The handlers act by invoking members on page elements;
 * a resulting navigation fires DocumentCompleted and so starts the next cycle. When there is
 * nothing to do, they clear cycleRunning and show a tray balloon, and CycleTimer can later reload
 * the page to restart the loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BotContracts;
using PageScanning.Classes;
using Strings;

namespace PageScanning
{
	public partial class MainForm : Form, IBotController
	{
		internal partial struct PageEntry
		{
			/// <summary>
			/// Matched against the ids typed into IdListBox.
			/// </summary>
			public int Id;
			public string Name;
			/// <summary>
			/// Prefix of the ids of the page elements that ProcessTargets reads and clicks for this
			/// entry.
			/// </summary>
			public string Name2;
			/// <summary>
			/// Raised in steps of 10 by ProcessTargets and capped at 100.
			/// </summary>
			public int Progress;
		}

		/// <summary>
		/// PageEntry is a struct, so a changed copy has to be written back by index, as
		/// ProcessTargets does.
		/// </summary>
		internal List<PageEntry> entries = new List<PageEntry>();
		/// <summary>
		/// RunCycle only peeks at the head; only the filter and candidate handlers dequeue, so any
		/// other action stays at the head and ProcessTargets runs each cycle.
		/// </summary>
		internal Queue<QueueAction> actionQueue = new Queue<QueueAction>();
		/// <summary>
		/// Snapshot of Browser.Document taken at the start of each cycle and shared by the
		/// handlers.
		/// </summary>
		private HtmlDocument pageDocument;
		private PostURLAction PostAction;
		/// <summary>
		/// True while a cycle is on: each page that loads then runs the cycle again.
		/// </summary>
		internal bool cycleRunning;
		/// <summary>
		/// Time shown by nextActionString; set together with the timer interval in
		/// ScheduleRandomCycle.
		/// </summary>
		private DateTime nextCycle;
		private Random random = new Random();

		public MainForm()
		{
			this.InitializeComponent();
		}

		public string StatusText
		{
			get { return this.StatusLabel.Text; }
			set { this.StatusLabel.Text = value; }
		}

		public void Enqueue(QueueAction action)
		{
			// Nothing starts here; the action is picked up by the next RunCycle.
			this.actionQueue.Enqueue(action);
		}

		public void AddLog(string text)
		{
			this.LogBox.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + text + Environment.NewLine);
		}

		public void LogError(string where, string message)
		{
			// Joins the location and the message into a single log line.
			this.AddLog(where + ": " + message);
		}

		private void StartButton_Click(object sender, EventArgs e)
		{
			this.cycleRunning = true;
			this.RunCycle();
		}

		private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// DocumentCompleted also fires after navigations caused by the handlers' own clicks,
			// which is how one cycle leads to the next.
			if (this.cycleRunning)
			{
				this.RunCycle();
			}
		}

		/// <summary>
		/// Reloads the page; its DocumentCompleted starts the cycle.
		/// </summary>
		private void CycleTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes each timer run fire once; only ScheduleRandomCycle starts it
			// again.
			this.CycleTimer.Stop();
			this.cycleRunning = true;
			// Navigating to the current Url reloads the same page.
			this.Browser.Navigate(this.Browser.Url);
		}

		private void PlayFieldButton_Click(object sender, EventArgs e)
		{
			new PlayField().Show();
		}

		/// <summary>
		/// Runs the handler of the queued action at the head of actionQueue on the page now shown,
		/// or ProcessTargets when nothing is queued.
		/// </summary>
		private void RunCycle()
		{
			this.pageDocument = this.Browser.Document;
			// Peek leaves the action queued, so the chosen handler is responsible for dequeuing
			// it.
			this.PostAction = this.actionQueue.Count == 0 ? PostURLAction.None : this.actionQueue.Peek().Action;
			switch (this.PostAction)
			{
				case PostURLAction.Filter:
					this.ProcessFilterAction();
					break;
				case PostURLAction.Candidate:
					this.ClickBestCandidate();
					break;
				default:
					this.ProcessTargets();
					break;
			}
		}

		private void PauseAndNotify()
		{
			// With the flag cleared, later page loads run nothing until the Start button or a
			// timer tick sets it again.
			this.cycleRunning = false;
			// A balloon needs some text to show.
			if (this.StatusText != "")
			{
				this.TrayIcon.ShowBalloonTip(5000, this.Text, this.StatusText, ToolTipIcon.Info);
			}
		}

		/// <summary>
		/// The next cycle starts after a random whole number of minutes from min to max.
		/// </summary>
		private void ScheduleRandomCycle(int min, int max)
		{
			// Random.Next excludes its upper bound, so max + 1 makes max reachable; with (1, 1)
			// the delay is always 1 minute, an interval of 60000 ms.
			int minutes = this.random.Next(min, max + 1);
			this.nextCycle = DateTime.Now.AddMinutes(minutes);
			this.CycleTimer.Interval = minutes * 60000;
			this.CycleTimer.Start();
		}

		private string nextActionString()
		{
			// Enabled stays false from a tick until the next ScheduleRandomCycle.
			if (!this.CycleTimer.Enabled)
			{
				return "No next cycle set";
			}
			return "Next cycle at " + this.nextCycle.ToString("HH:mm");
		}

		/// <summary>
		/// The text between the first start and the next end; "" when either is missing.
		/// </summary>
		private string ExtractBetween(string text, string start, string end)
		{
			int from = text.IndexOf(start);
			if (from == -1)
			{
				return "";
			}
			from += start.Length;
			// The search for end begins after start, so an end that appears before start is
			// ignored; for "a[b]c" with "[" and "]", from becomes 2, to is 4, and the result is
			// "b".
			int to = text.IndexOf(end, from);
			if (to == -1)
			{
				return "";
			}
			return text.Substring(from, to - from);
		}

		/// <summary>
		/// The comma-separated parts, empty parts skipped.
		/// </summary>
		internal static List<string> StringToStrings(string text)
		{
			// For "1,,2," the result is ["1", "2"].
			return new List<string>(text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
		}

		internal static List<int> StringToInts(string text)
		{
			// int.Parse throws on any part that is not an integer.
			return StringToStrings(text).ConvertAll(int.Parse);
		}

		private void ProcessTargets()
		{
			try
			{
				// With no entries there is nothing to scan, so the loop pauses.
				if (this.entries.Count == 0)
				{
					this.PauseAndNotify();
					return;
				}
				this.PostAction = PostURLAction.None;
				int batchSize = 1;
				int minValue = 0;
				int maxValue = 10;
				// TryParse writes 0 on failure, which is the minimum's default; an empty or
				// unparsable maximum keeps its default.
				int.TryParse(this.MinCountBox.Text, out minValue);
				if (int.TryParse(this.MaxCountBox.Text, out int parsedMax))
				{
					maxValue = parsedMax;
				}
				bool hasMore = false;
				double clicksPerEntry = 1d;
				// The scan needs Enabled checked and the page element from LookupTable 41280;
				// otherwise it pauses and shows when the next cycle is due.
				if (!this.EnabledCheck.Checked || this.pageDocument.GetElementById(LookupTable.Get(41280)) == null)
				{
					this.StatusText = this.nextActionString();
					this.PauseAndNotify();
					return;
				}
				// The count is the first regex capture group in that element's HTML; if there is
				// no match, int.Parse throws and the outer catch logs it.
				int available = int.Parse(Regex.Match(this.pageDocument.GetElementById(LookupTable.Get(41280)).OuterHtml, LookupTable.Get(41154)).Groups[1].ToString());
				int processed = 0;
				if (available <= 9)
				{
					this.StatusText = this.nextActionString();
					this.PauseAndNotify();
					return;
				}
				if (batchSize > 0)
				{
					// The division is between ints, so an available of 57 with batchSize 1 gives 5
					// before Ceiling, which means five clicks per entry.
					clicksPerEntry = Math.Ceiling((double)(available / (batchSize * 10)));
				}
				// An empty id list unchecks Enabled, so later cycles stop at the check above.
				if (this.IdListBox.Text == "")
				{
					this.EnabledCheck.Checked = false;
					this.StatusText = this.nextActionString();
					this.PauseAndNotify();
					return;
				}
				// Plain Split keeps empty parts, so the check below skips them; a non-numeric id
				// throws and is logged.
				string[] ids = this.IdListBox.Text.Split(',');
				foreach (string id in ids)
				{
					if (id == "")
					{
						continue;
					}
					for (int index = 0; index < this.entries.Count; index++)
					{
						// Only entries with this id whose counter element is on the page are
						// considered.
						if (this.entries[index].Id != int.Parse(id) || this.pageDocument.GetElementById(this.entries[index].Name2 + LookupTable.Get(41296)) == null)
						{
							continue;
						}
						int value = int.Parse(Regex.Match(this.pageDocument.GetElementById(this.entries[index].Name2 + LookupTable.Get(41296)).OuterHtml, LookupTable.Get(41154)).Groups[1].ToString());
						// A value outside MinCountBox..MaxCountBox, or zero, ends the search for
						// this id and moves on to the next id.
						if (value < minValue || value > maxValue || value == 0)
						{
							break;
						}
						bool clicked = false;
						for (int click = 0; click < clicksPerEntry; click++)
						{
							// Each click waits 100 ms and pumps window messages around the invoke
							// so the page can react.
							Thread.Sleep(100);
							Application.DoEvents();
							this.pageDocument.GetElementById(this.entries[index].Name2 + LookupTable.Get(41318)).InvokeMember(LookupTable.Get(30138));
							Application.DoEvents();
							clicked = true;
						}
						// Arms the timer for a reload in one minute.
						this.ScheduleRandomCycle(1, 1);
						if (clicked)
						{
							this.AddLog(Lib.Format(LookupTable.Get(41334), this.entries[index].Id.ToString(), this.entries[index].Name));
						}
						// Example: a Progress of 95 would pass 100, so step becomes 5, Progress
						// ends at 100, and available drops by 5.
						int step = 10;
						var entry = this.entries[index];
						if (entry.Progress + 10 > 100)
						{
							step = 100 - entry.Progress;
						}
						entry.Progress += step;
						this.entries[index] = entry;
						processed++;
						available -= step;
						// While the batch is unfilled and enough remains, the loop stops here and
						// the marked link is clicked below.
						if (processed < batchSize && available > 9)
						{
							hasMore = true;
							break;
						}
						// Clicking the link navigates away, so return at once; a page without the
						// marked link, like any failure, is swallowed and the scan goes on with the
						// next entry.
						try
						{
							HtmlElement link = null;
							foreach (HtmlElement element in this.pageDocument.GetElementsByTagName(LookupTable.Get(33226)))
							{
								if (element.OuterHtml.IndexOf(LookupTable.Get(41248)) != -1)
								{
									link = element;
									break;
								}
							}
							link.InvokeMember(LookupTable.Get(30138));
							return;
						}
						catch (Exception)
						{
						}
					}
				}
				// Clicking the first marked link navigates, and the next cycle resumes the scan on
				// the new page.
				if (hasMore)
				{
					foreach (HtmlElement element in this.pageDocument.GetElementsByTagName(LookupTable.Get(33226)))
					{
						if (element.OuterHtml.IndexOf(LookupTable.Get(41248)) == -1)
						{
							continue;
						}
						element.InvokeMember(LookupTable.Get(30138));
						return;
					}
				}
				// Reached when the scan clicked no navigating link.
				this.StatusText = this.nextActionString();
				this.PauseAndNotify();
			}
			catch (Exception ex)
			{
				// A failure is only logged: cycleRunning is left as it is and no pause happens.
				this.LogError(LookupTable.Get(41376), ex.Message);
			}
		}

		private void ProcessFilterAction()
		{
			try
			{
				// The action is dequeued first, so it is consumed even if nothing is clicked or an
				// exception follows.
				this.actionQueue.Dequeue();
				HtmlElementCollection rows = this.pageDocument.GetElementsByTagName(LookupTable.Get(30334));
				string filter = this.FilterComboBox.Text;
				// excluded is the other one of a pair of values, so a row carrying the wrong one
				// is skipped.
				string excluded = (filter == LookupTable.Get(3306)) ? LookupTable.Get(3348) : LookupTable.Get(3306);
				// When ActionSelector contains the marker, each of the five known filter values
				// maps to a counterpart; any other value is kept.
				if (this.ActionSelector.Text.Contains(LookupTable.Get(8800)))
				{
					if (filter == LookupTable.Get(3306))
					{
						filter = LookupTable.Get(41386);
					}
					else if (filter == LookupTable.Get(3348))
					{
						filter = LookupTable.Get(41400);
					}
					else if (filter == LookupTable.Get(3386))
					{
						filter = LookupTable.Get(41416);
					}
					else if (filter == LookupTable.Get(3430))
					{
						filter = LookupTable.Get(41432);
					}
					else if (filter == LookupTable.Get(3474))
					{
						filter = LookupTable.Get(41446);
					}
					// excluded is chosen again from the mapped pair.
					excluded = (filter == LookupTable.Get(41386)) ? LookupTable.Get(41400) : LookupTable.Get(41386);
				}
				if (filter == "")
				{
					this.AddLog(Lib.Format(LookupTable.Get(41456)));
					this.PauseAndNotify();
					return;
				}
				// If no row yields a link, the method ends without pausing or navigating, so
				// nothing runs until a later page load.
				if (rows.Count != 0)
				{
					foreach (HtmlElement row in rows)
					{
						// A row qualifies when its text holds the filter and its HTML lacks the
						// excluded value.
						if (!row.InnerText.Contains(filter) || row.InnerHtml.Contains(excluded))
						{
							continue;
						}
						// With SkipCheck on, the first qualifying row that lacks the marker stops
						// the cycle.
						if (this.SkipCheck.Checked && !row.InnerText.Contains(LookupTable.Get(41486)))
						{
							this.AddLog(Lib.Format(LookupTable.Get(41524), filter));
							this.PauseAndNotify();
							return;
						}
						foreach (HtmlElement link in row.GetElementsByTagName(LookupTable.Get(33226)))
						{
							if (link.OuterHtml.IndexOf(LookupTable.Get(41556)) == -1)
							{
								continue;
							}
							// The first marked link in the row is clicked; returning lets the
							// navigation start the next cycle.
							link.InvokeMember(LookupTable.Get(30138));
							this.AddLog(Lib.Format(LookupTable.Get(41596), filter));
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.LogError(LookupTable.Get(41624), ex.Message);
			}
		}

		private void ClickBestCandidate()
		{
			try
			{
				int target = 0;
				double amount = 0d;
				// Both parameters are read before the dequeue; a failed parse leaves 0, and an
				// amount of 0 later matches any row amount.
				int.TryParse(this.actionQueue.Peek().Param[0], out target);
				double.TryParse(this.actionQueue.Peek().Param[1], NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
				this.actionQueue.Dequeue();
				// The lower-cased body is checked for a marker; if it is found, the action is
				// logged and the cycle pauses.
				if (this.pageDocument.Body.OuterHtml.ToLowerInvariant().Contains(LookupTable.Get(41634)))
				{
					this.AddLog(Lib.Format(LookupTable.Get(41702)));
					this.PauseAndNotify();
					return;
				}
				HtmlElementCollection rows = this.pageDocument.GetElementsByTagName(LookupTable.Get(30334));
				HtmlElement fallback = null;
				List<ClickCandidate> candidates = new List<ClickCandidate>();
				this.ExtractBetween(this.pageDocument.Body.InnerText, LookupTable.Get(41728), LookupTable.Get(41798));
				if (rows.Count != 0)
				{
					foreach (HtmlElement row in rows)
					{
						// Only rows whose lower-cased HTML starts with one marker and whose text
						// contains another are searched.
						if (!row.InnerHtml.ToLowerInvariant().StartsWith(LookupTable.Get(41834)) || !row.InnerText.ToLowerInvariant().Contains(LookupTable.Get(41866)))
						{
							continue;
						}
						foreach (HtmlElement item in row.GetElementsByTagName(LookupTable.Get(41894)))
						{
							if (!item.OuterHtml.ToLowerInvariant().Contains(LookupTable.Get(41902)))
							{
								continue;
							}
							HtmlElementCollection cells = item.GetElementsByTagName(LookupTable.Get(41946));
							// Items must have exactly six cells: cell 2 holds the target, 3 the
							// amount, 4 the date text and 5 the button.
							if (cells.Count != 6)
							{
								continue;
							}
							int cellTarget = 0;
							int.TryParse(cells[2].OuterText, out cellTarget);
							double cellAmount = 0d;
							double.TryParse(cells[3].OuterText, NumberStyles.Number, CultureInfo.InvariantCulture, out cellAmount);
							if (target != cellTarget)
							{
								continue;
							}
							if (amount != 0d && amount != cellAmount)
							{
								continue;
							}
							HtmlElementCollection buttons = cells[5].GetElementsByTagName(LookupTable.Get(41954));
							if (buttons.Count != 1)
							{
								continue;
							}
							// The first matching button is kept as a fallback whether or not its
							// date text parses.
							if (fallback == null)
							{
								fallback = buttons[0];
							}
							if (cells[4] == null || cells[4].OuterText == null || !cells[4].OuterText.Contains(LookupTable.Get(8220)))
							{
								continue;
							}
							string[] parts = cells[4].OuterText.Split(' ');
							if (parts.Length == 0)
							{
								continue;
							}
							// The first space-separated part is split on dots and must have three
							// pieces.
							string[] dateParts = parts[0].Split('.');
							string suffix = "";
							if (parts.Length == 2)
							{
								suffix = parts[1].Replace(LookupTable.Get(33036), "");
							}
							if (dateParts.Length != 3)
							{
								continue;
							}
							long dateValue = 0;
							// The parts are joined in reverse order so larger numbers are later
							// dates; a long holds the date with its time suffix.
							long.TryParse(dateParts[2] + dateParts[1] + dateParts[0] + suffix, out dateValue);
							// An unparsable date string leaves DateValue at 0, but the candidate
							// is still added.
							ClickCandidate candidate = default(ClickCandidate);
							candidate.DateValue = dateValue;
							candidate.Element = buttons[0];
							candidates.Add(candidate);
						}
					}
					// With no parsed candidates the fallback is clicked, a single candidate is
					// clicked directly, and several are sorted with CompareByDate and the first is
					// taken.
					if (candidates.Count != 0 || fallback != null)
					{
						if (candidates.Count == 0 && fallback != null)
						{
							fallback.InvokeMember(LookupTable.Get(30138));
						}
						else if (candidates.Count == 1)
						{
							candidates[0].Element.InvokeMember(LookupTable.Get(30138));
						}
						else
						{
							candidates.Sort(SortComparers.Instance.CompareByDate);
							candidates[0].Element.InvokeMember(LookupTable.Get(30138));
						}
						this.AddLog(Lib.Format(LookupTable.Get(41960), string.Format(LookupTable.Get(40904), target)));
						return;
					}
				}
				// Nothing matched the target, so the cycle pauses.
				this.AddLog(Lib.Format(LookupTable.Get(42000), string.Format(LookupTable.Get(40904), target)));
				this.PauseAndNotify();
			}
			catch (Exception ex)
			{
				this.LogError(LookupTable.Get(42038), ex.Message);
			}
		}
	}
}
