/*
 * Drives a page shown in a window by sending mouse presses, releases, moves and typed text to
 * fixed client coordinates through MouseClicker. It pauses and pumps the Windows Forms message
 * queue between steps so the page can react before the next event. Most public methods first call
 * ScrollToAnchor, which scrolls anchorElement into view when it is set, so the same coordinates
 * hit the same controls on every call. Higher-level routines chain the small click helpers into
 * ordered sequences, walking player lists by their BuilderLine index and clicking rows, drop-downs
 * and drag targets. The routines share the delay, windowHandle, anchorElement and positionPoints
 * fields, and most loops stop early once bot.g9bTJYj9Ay reads false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ReBot;

#pragma warning disable 169
#pragma warning disable 649

namespace ClickAutomation
{
    /// <summary>
    /// Holds the window handle, timing and anchor state that every click helper reads; nothing in
    /// this class assigns these fields, so they must be set before any method that uses them is
    /// called.
    /// </summary>
    internal class BuilderBot
    {
        /// <summary>
        /// Client-area coordinate pair used as a drag target in positionPoints.
        /// </summary>
        private struct ClickPoint
        {
            public int X;

            public int Y;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClickPoint(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        /// <summary>
        /// Maps lowercase position keys, taken from Strings.LookupTable, to drop targets.
        /// ArrangeAndClickPlayers clears and refills it on each call, and a lookup with a key that
        /// is not present throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, ClickPoint> positionPoints;

        /// <summary>
        /// bot.g9bTJYj9Ay is polled before steps and loop iterations, and false ends the running
        /// sequence at once. bot.TlCux2r8yE() returning false adds extra waiting in
        /// ArrangeAndClickPlayers.
        /// </summary>
        private ReBot.ReBot bot;

        /// <summary>
        /// Handed to MouseClicker.Init by InitClicker.
        /// </summary>
        private IntPtr windowHandle;

        /// <summary>
        /// Milliseconds to wait between most press and release pairs and between steps;
        /// Thread.Sleep treats -1 as an infinite wait and throws for any other negative value.
        /// </summary>
        private int delay;

        /// <summary>
        /// When non-null it is scrolled to the top of the view before clicks. It also selects a
        /// different button x in RunBuilderSequence (635 instead of 660) and a longer, two-stage
        /// drag in DragToPosition.
        /// </summary>
        private HtmlElement anchorElement;

        /// <summary>
        /// Returns object, so callers cast the result to string before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return Strings.LookupTable.Get(id);
        }

        /// <summary>
        /// The element is cast to HtmlElement, so any other type throws InvalidCastException;
        /// passing true aligns the element's top with the top of the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollElementIntoView(object element, bool alignWithTop)
        {
            ((HtmlElement)element).ScrollIntoView(alignWithTop);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitMouse(IntPtr ptr)
        {
            MouseClicker.Init(ptr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseMouseAt(int x, int y)
        {
            MouseClicker.MouseUp(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PressMouseAt(int x, int y)
        {
            MouseClicker.MouseDown(x, y);
        }

        /// <summary>
        /// Math.Round with no mode rounds halves to even, so 80.5 becomes 80 and 81.5 becomes 82;
        /// ClickSliderAt relies on this matching the Math.Round call it makes for the press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value)
        {
            return Math.Round(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TypeText(object text)
        {
            MouseClicker.MouseString((string)text);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so a null part just drops out of the
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((Stream)stream).Close();
        }

        /// <summary>
        /// Returns object, so WriteLog casts the result back to MethodBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStackMethod(object frame)
        {
            return ((StackFrame)frame).GetMethod();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object member)
        {
            return ((MemberInfo)member).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteText(object writer, object text)
        {
            ((TextWriter)writer).Write((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveMouseTo(int x, int y)
        {
            MouseClicker.MouseMove(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetOffsetRectangle(object element)
        {
            return ((HtmlElement)element).OffsetRectangle;
        }

        /// <summary>
        /// Win32 lookup of a child window by class and title, starting after childAfter. It returns
        /// IntPtr.Zero when nothing matches, and because of SetLastError the failure code can be
        /// read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string @class, string title);

        /// <summary>
        /// Calls the scroll only when an anchor exists, so every caller can invoke it
        /// unconditionally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollToAnchor()
        {
            if (anchorElement != null)
            {
                ScrollElementIntoView(anchorElement, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitClicker()
        {
            InitMouse(windowHandle);
        }

        /// <summary>
        /// Presses at (35,18), holds for delay, then releases. The DoEvents calls around each mouse
        /// event let the page handle one event before the next is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickMenuButton()
        {
            ScrollToAnchor();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(35, 18);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            ReleaseMouseAt(35, 18);
            ProcessPendingEvents();
        }

        /// <summary>
        /// Clicks (34,16), one pixel from ClickMenuButton's point. RunBuilderSequence and
        /// ArrangeAndClickPlayers call this first, wait 512 ms, and then call ClickMenuButton.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleSideMenu()
        {
            ScrollToAnchor();
            Pause(delay);
            Application.DoEvents();
            MouseClicker.MouseDown(34, 16);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(34, 16);
            Application.DoEvents();
        }

        /// <summary>
        /// Same press, hold for delay, release pattern, at (692,416).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickConfirmButton()
        {
            ScrollToAnchor();
            Pause(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(692, 416);
            Application.DoEvents();
            Pause(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(692, 416);
            ProcessPendingEvents();
        }

        /// <summary>
        /// Passes windowHandle to MouseClicker.Init again before clicking (380,176), so this click
        /// goes to whatever window the handle currently names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickFirstSlot()
        {
            ScrollToAnchor();
            InitClicker();
            ProcessPendingEvents();
            MouseClicker.MouseDown(380, 176);
            ProcessPendingEvents();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            ReleaseMouseAt(380, 176);
            ProcessPendingEvents();
        }

        /// <summary>
        /// Two clicks: the first, at (570,115), opens the list, and the second picks an entry 19 px
        /// apart from the next, starting at y=134. For example, index 2 gives y=134+38=172. The
        /// index is not bounds-checked, so a large value clicks below the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectListEntry(int index)
        {
            ScrollToAnchor();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            PressMouseAt(570, 115);
            Application.DoEvents();
            ReleaseMouseAt(570, 115);
            ProcessPendingEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            PressMouseAt(570, 134 + index * 19);
            ProcessPendingEvents();
            ReleaseMouseAt(570, 134 + index * 19);
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a horizontal track at y=188 whose zero point is x=496, at 496 +
        /// round(value*factor), where factor shrinks as value grows. For example, value 10 uses
        /// factor 1.9 and clicks x=515, and value 50 uses 1.61, giving 80.5, which rounds to 80, so
        /// it clicks x=576. Zero, negative values and values from 56 to 75 fall through to the
        /// default 1.6, so 0 clicks the zero point itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickSliderAt(int value)
        {
            double factor = 0.0;
            ScrollToAnchor();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            // Only for values 47 to 57 is the track's zero point clicked once before the computed
            // position.
            if (value > 46 && value < 58)
            {
                PressMouseAt(496, 188);
                Application.DoEvents();
                MouseClicker.MouseUp(496, 188);
                Application.DoEvents();
            }
            switch (value)
            {
                case 1:
                    factor = 5.0;
                    break;
                case 2:
                    factor = 3.5;
                    break;
                case 3:
                    factor = 2.8;
                    break;
                case 4:
                    factor = 2.6;
                    break;
                case 5:
                    factor = 2.4;
                    break;
                case 6:
                    factor = 2.2;
                    break;
                case 7:
                    factor = 2.1;
                    break;
                case 8:
                    factor = 2.0;
                    break;
                case 9:
                case 10:
                    factor = 1.9;
                    break;
                case 11:
                case 12:
                    factor = 1.8;
                    break;
                case 13:
                case 14:
                    factor = 1.85;
                    break;
                case 15:
                case 16:
                    factor = 1.8;
                    break;
                case 17:
                case 18:
                case 19:
                    factor = 1.75;
                    break;
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                    factor = 1.7;
                    break;
                case 28:
                case 29:
                    factor = 1.68;
                    break;
                case 30:
                case 31:
                    factor = 1.67;
                    break;
                case 32:
                case 33:
                    factor = 1.66;
                    break;
                case 34:
                case 35:
                    factor = 1.65;
                    break;
                case 36:
                case 37:
                case 38:
                    factor = 1.64;
                    break;
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                    factor = 1.63;
                    break;
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                    factor = 1.62;
                    break;
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                    factor = 1.61;
                    break;
                default:
                    factor = 1.6;
                    break;
            }
            // These checks run after the switch and override it, and because the second runs last,
            // any value above 86 ends with 1.58. For example, 80 uses 1.59, giving 127.2, so it
            // clicks x=623, and 90 uses 1.58, giving 142.2, so it clicks x=638.
            if (value > 75)
            {
                factor = 1.59;
            }
            if (value > 86)
            {
                factor = 1.58;
            }
            ScrollToAnchor();
            // Press and release land on the same x because Math.Round and RoundValue round the
            // same way.
            MouseClicker.MouseDown(496 + (int)Math.Round(value * factor), 188);
            Application.DoEvents();
            MouseClicker.MouseUp(496 + (int)RoundValue(value * factor), 188);
            ProcessPendingEvents();
        }

        /// <summary>
        /// Clicks the field at (540,280) twice, 50 ms apart, then types the text. Unlike most
        /// helpers it does not call ScrollToAnchor first, so it relies on the view left by the
        /// previous step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TypeNameInput(string text)
        {
            Thread.Sleep(delay);
            Application.DoEvents();
            MouseClicker.MouseDown(540, 280);
            Application.DoEvents();
            MouseClicker.MouseUp(540, 280);
            Application.DoEvents();
            Pause(50);
            Application.DoEvents();
            MouseClicker.MouseDown(540, 280);
            Application.DoEvents();
            MouseClicker.MouseUp(540, 280);
            Application.DoEvents();
            TypeText(text);
            Application.DoEvents();
        }

        /// <summary>
        /// General click that holds for 100 ms and waits another 100 ms after the release, on top
        /// of the delay before the press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickAt(int x, int y)
        {
            ScrollToAnchor();
            Pause(delay);
            Application.DoEvents();
            PressMouseAt(x, y);
            Application.DoEvents();
            Pause(100);
            ReleaseMouseAt(x, y);
            Application.DoEvents();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Appends one line to a file whose path is Application.StartupPath joined directly with
        /// table string 842, with no separator added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteLog(string message, bool detailed = false)
        {
            // The first open with OpenOrCreate and immediate close only makes sure the file exists
            // before the Append-mode open below.
            FileStream createStream = new FileStream((string)JoinStrings(Application.StartupPath, Strings.LookupTable.Get(842)), FileMode.OpenOrCreate, FileAccess.ReadWrite);
            new StreamWriter(createStream).Close();
            CloseStream(createStream);
            FileStream stream = new FileStream((string)JoinStrings(Application.StartupPath, Strings.LookupTable.Get(842)), FileMode.Append, FileAccess.Write);
            StreamWriter writer = new StreamWriter(stream);
            // Frame 1 is the caller of WriteLog. The line number is read from debug symbols and is
            // 0 when none are available.
            StackFrame frame = new StackFrame(1, true);
            int lineNumber = frame.GetFileLineNumber();
            MethodBase caller = (MethodBase)GetStackMethod(frame);
            // The caller's method name is printed to the console on every call, whichever format
            // is chosen.
            Console.WriteLine((string)GetMemberName(caller));
            if (detailed)
            {
                // Detailed format: current time, message, caller name and caller line, separated
                // by the table strings 866, 874 and 898, then a newline.
                WriteText(writer, string.Concat(new string[] { DateTime.Now.ToString(), (string)GetResourceString(866), message, (string)GetResourceString(874), caller.Name, (string)GetResourceString(898), lineNumber.ToString(), Environment.NewLine }));
            }
            else
            {
                writer.Write(message + Environment.NewLine);
            }
            writer.Close();
            stream.Close();
        }

        /// <summary>
        /// Resolves each of the five number arrays to one BuilderLine through FindBuilderLine,
        /// leaving -1 for an empty array or no match, then picks those rows in five consecutive
        /// columns. Each array is read with .Length, so a null array throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyRowSelections(List<ReBot.ReBot.PlayerInfo> players, int[] firstNumbers, int[] secondNumbers, int[] thirdNumbers, int[] fourthNumbers, int[] fifthNumbers)
        {
            int first = -1;
            int second = -1;
            int third = -1;
            int fourth = -1;
            int fifth = -1;
            Application.DoEvents();
            Thread.Sleep(delay);
            if (firstNumbers.Length != 0)
            {
                first = FindBuilderLine(players, firstNumbers);
            }
            if (secondNumbers.Length != 0)
            {
                second = FindBuilderLine(players, secondNumbers);
            }
            if (thirdNumbers.Length != 0)
            {
                third = FindBuilderLine(players, thirdNumbers);
            }
            if (fourthNumbers.Length != 0)
            {
                fourth = FindBuilderLine(players, fourthNumbers);
            }
            if (fifthNumbers.Length != 0)
            {
                fifth = FindBuilderLine(players, fifthNumbers);
            }
            // Passed to ClickSlotRow, which uses the list length to work out where a row lands
            // after the drop-down is scrolled.
            int count = players.Count;
            // When no array produced a row, no clicks are made at all.
            if (first >= 0 || second >= 0 || third >= 0 || fourth >= 0 || fifth >= 0)
            {
                // Sequence: one next click, then for each column 0 to 4 an optional row pick
                // followed by two next clicks, for eleven next clicks in total. Columns without a
                // match are still stepped over.
                ClickNextButton();
                if (first >= 0)
                {
                    ClickSlotRow(first, 0, count);
                }
                ClickNextButton();
                ClickNextButton();
                if (second >= 0)
                {
                    ClickSlotRow(second, 1, count);
                }
                ClickNextButton();
                ClickNextButton();
                if (third >= 0)
                {
                    ClickSlotRow(third, 2, count);
                }
                ClickNextButton();
                ClickNextButton();
                if (fourth >= 0)
                {
                    ClickSlotRow(fourth, 3, count);
                }
                ClickNextButton();
                ClickNextButton();
                if (fifth >= 0)
                {
                    ClickSlotRow(fifth, 4, count);
                }
                ClickNextButton();
                ClickNextButton();
            }
        }

        /// <summary>
        /// Appends extraPlayers to players and sorts players in place with ByNumberAll, which
        /// changes the caller's list. Each player then gets a consecutive BuilderLine from 0, and
        /// AssignTask is called for each one with a Task above 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildPlayerRows(List<ReBot.ReBot.PlayerInfo> players, List<ReBot.ReBot.PlayerInfo> extraPlayers)
        {
            ScrollToAnchor();
            Application.DoEvents();
            Thread.Sleep(delay);
            ResetPanel();
            ClickLeftTab();
            List<ReBot.ReBot.PlayerInfo> lines = new List<ReBot.ReBot.PlayerInfo>();
            if (extraPlayers != null && extraPlayers.Count > 0)
            {
                players.AddRange(extraPlayers);
            }
            players.Sort(ReBot.ReBot.PlayerInfo.ByNumberAll);
            int line = -1;
            bool scrolled;
            foreach (ReBot.ReBot.PlayerInfo player in players)
            {
                line++;
                ReBot.ReBot.PlayerInfo numbered = player;
                numbered.BuilderLine = line;
                lines.Add(numbered);
            }
            scrolled = false;
            foreach (ReBot.ReBot.PlayerInfo player in lines)
            {
                if (player.Task > 0)
                {
                    // Logs surname, line and task, with table string 918 between each.
                    string[] parts = new string[5];
                    parts[0] = player.Surname;
                    parts[1] = Strings.LookupTable.Get(918);
                    parts[2] = player.BuilderLine.ToString();
                    parts[3] = Strings.LookupTable.Get(918);
                    parts[4] = player.Task.ToString();
                    Console.WriteLine(string.Concat(parts));
                    // Rows 0 to 11 are clicked without moving the panel. Because lines rise in
                    // sorted order, once a row above 11 appears every later row is also above 11.
                    if (player.BuilderLine <= 11)
                    {
                        AssignTask(player.BuilderLine, player.Task, lines.Count);
                    }
                    else
                    {
                        // The scrolled flag makes ClickPanelButton run only before the first row
                        // above 11, never again.
                        if (!scrolled)
                        {
                            ClickPanelButton();
                        }
                        scrolled = true;
                        AssignTask(player.BuilderLine, player.Task, lines.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Waits a fixed 200 ms before clicking (500,15), a control in the same y=15 strip as
        /// ClickTopTab, ClickHeaderButton and ClickNextButton.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetPanel()
        {
            ScrollToAnchor();
            Application.DoEvents();
            Pause(200);
            ProcessPendingEvents();
            MouseClicker.MouseDown(500, 15);
            Application.DoEvents();
            MouseClicker.MouseUp(500, 15);
            ProcessPendingEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssignTask(int line, int task, int count)
        {
            ScrollToAnchor();
            ProcessPendingEvents();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            int row = 0;
            if (line > 11)
            {
                row = 12 - (count - line);
                MouseClicker.MouseDown(250, 78 + row * 27);
                ProcessPendingEvents();
                Thread.Sleep(200);
                Application.DoEvents();
                ReleaseMouseAt(250, 78 + row * 27);
            }
            else
            {
                PressMouseAt(250, 78 + line * 27);
                ProcessPendingEvents();
                Thread.Sleep(200);
                ProcessPendingEvents();
                MouseClicker.MouseUp(250, 78 + line * 27);
            }
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            if (line > 11)
            {
                row = 12 - (count - line);
            }
            else
            {
                row = line;
            }
            if (line < 9 || (line > 11 && line < count - 3))
            {
                int optionY = 97 + task * 18 + 27 * row;
                ProcessPendingEvents();
                MouseClicker.MouseDown(250, optionY);
                Application.DoEvents();
                Pause(200);
                Application.DoEvents();
                MouseClicker.MouseUp(250, optionY);
                Application.DoEvents();
            }
            else
            {
                int optionY = 97 + task * 18 + 27 * row - 149;
                Application.DoEvents();
                MouseClicker.MouseDown(250, optionY);
                Application.DoEvents();
                Pause(200);
                Application.DoEvents();
                MouseClicker.MouseUp(250, optionY);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Tries the numbers in the order given and scans players in list order for each one, so an
        /// earlier number takes priority over a later one. The first player whose Number matches
        /// returns its BuilderLine, and -1 means no number matched or the array was empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindBuilderLine(List<ReBot.ReBot.PlayerInfo> players, int[] numbers)
        {
            foreach (int number in numbers)
            {
                foreach (ReBot.ReBot.PlayerInfo player in players)
                {
                    if (player.Number == number)
                    {
                        return player.BuilderLine;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Unless skipSetup is set, it waits, opens the menu, picks an entry, and then clicks up to
        /// limit players' rows. With skipSetup it only clicks the button at y=50 and picks the
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunBuilderSequence(int index, List<ReBot.ReBot.PlayerInfo> players, int total, int limit, bool skipSetup = false)
        {
            ScrollToAnchor();
            Application.DoEvents();
            if (!skipSetup)
            {
                Thread.Sleep(1024);
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
            }
            Thread.Sleep(delay);
            Application.DoEvents();
            if (!skipSetup)
            {
                ToggleSideMenu();
                Application.DoEvents();
                Thread.Sleep(512);
                Application.DoEvents();
                ClickMenuButton();
                Application.DoEvents();
                Thread.Sleep(512);
                Application.DoEvents();
                ClickLeftTab();
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
            }
            Thread.Sleep(200);
            Application.DoEvents();
            // A null anchor moves this button click from x=635 to x=660.
            int buttonX = anchorElement == null ? 660 : 635;
            MouseClicker.MouseDown(buttonX, 50);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(buttonX, 50);
            Application.DoEvents();
            // The entry list shows eight items per page: pages = index/8 and entry = index%8. For
            // example, index 19 gives two page clicks at (660,184), then a click at y=3*18+72=126.
            int pages = index / 8;
            int entry = index - 8 * pages;
            int remaining = pages;
            if (remaining > 0)
            {
                do
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                    MouseClicker.MouseDown(660, 184);
                    Application.DoEvents();
                    Thread.Sleep(500);
                    Application.DoEvents();
                    MouseClicker.MouseUp(660, 184);
                    Application.DoEvents();
                    remaining--;
                } while (remaining > 0);
            }
            // On the third page, entries 0 and 1 are remapped to 6 and 7. For example, index 16
            // clicks y=6*18+72=180.
            if (pages == 2 && entry == 0)
            {
                entry = 6;
            }
            else if (pages == 2 && entry == 1)
            {
                entry = 7;
            }
            Thread.Sleep(200);
            Application.DoEvents();
            MouseClicker.MouseDown(610, entry * 18 + 72);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(610, entry * 18 + 72);
            Application.DoEvents();
            if (!skipSetup)
            {
                ScrollToAnchor();
                Application.DoEvents();
                Thread.Sleep(delay);
                Application.DoEvents();
                Thread.Sleep(delay);
                // Two ClickPanelTop calls come before walking rows from offset 0, and players is
                // sorted in place by BuilderLine so offsets only grow.
                ClickPanelTop();
                ClickPanelTop();
                players.Sort(ReBot.ReBot.PlayerInfo.ByBuilderLine);
                bool firstScroll = false;
                bool secondScroll = false;
                int position = 0;
                int offset = 0;
                for (; players.Count > position && position < limit; position++)
                {
                    if (!bot.g9bTJYj9Ay)
                    {
                        return;
                    }
                    if (players[position].BuilderLine > 13 && !firstScroll)
                    {
                        ClickPanelButton();
                        firstScroll = true;
                        if (total < 27)
                        {
                            offset = total - 14;
                        }
                        else
                        {
                            offset = 13;
                        }
                    }
                    if (players[position].BuilderLine > 26 && !secondScroll)
                    {
                        ClickPanelButton();
                        secondScroll = true;
                        offset = total - 14;
                    }
                    ClickRowSlot(players[position].BuilderLine - offset);
                }
            }
        }

        /// <summary>
        /// Fills positionPoints with 17 keyed drop targets, then drags each player's row to the
        /// target named by its lowercased Pos. It then optionally repeats the drags keyed by
        /// Position, and finally clicks up to substituteLimit substitute rows. Both lists are
        /// sorted in place by BuilderLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ArrangeAndClickPlayers(List<ReBot.ReBot.PlayerInfo> players, List<ReBot.ReBot.PlayerInfo> substitutes, int total, bool unused, int substituteLimit, bool skipSecondPass)
        {
            ScrollToAnchor();
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            positionPoints.Clear();
            // Dictionary.Add throws ArgumentException if two table strings are equal, so these
            // keys must be distinct.
            positionPoints.Add(Strings.LookupTable.Get(924), new ClickPoint(585, 290));
            positionPoints.Add(Strings.LookupTable.Get(932), new ClickPoint(580, 320));
            positionPoints.Add(Strings.LookupTable.Get(940), new ClickPoint(450, 280));
            positionPoints.Add(Strings.LookupTable.Get(948), new ClickPoint(580, 260));
            positionPoints.Add(Strings.LookupTable.Get(956), new ClickPoint(720, 260));
            positionPoints.Add(Strings.LookupTable.Get(964), new ClickPoint(450, 225));
            positionPoints.Add(Strings.LookupTable.Get(974), new ClickPoint(580, 225));
            positionPoints.Add(Strings.LookupTable.Get(982), new ClickPoint(720, 225));
            positionPoints.Add(Strings.LookupTable.Get(992), new ClickPoint(450, 170));
            positionPoints.Add(Strings.LookupTable.Get(1000), new ClickPoint(580, 170));
            positionPoints.Add(Strings.LookupTable.Get(1008), new ClickPoint(720, 170));
            positionPoints.Add(Strings.LookupTable.Get(1016), new ClickPoint(450, 130));
            positionPoints.Add(Strings.LookupTable.Get(1024), new ClickPoint(580, 130));
            positionPoints.Add(Strings.LookupTable.Get(1032), new ClickPoint(720, 130));
            positionPoints.Add(Strings.LookupTable.Get(1040), new ClickPoint(450, 90));
            positionPoints.Add(Strings.LookupTable.Get(1048), new ClickPoint(580, 90));
            positionPoints.Add(Strings.LookupTable.Get(1056), new ClickPoint(720, 90));
            players.Sort(ReBot.ReBot.PlayerInfo.ByBuilderLine);
            Application.DoEvents();
            Thread.Sleep(1024);
            Application.DoEvents();
            Thread.Sleep(512);
            Application.DoEvents();
            // The extra waits run only when bot.TlCux2r8yE() returns false, so false adds about
            // 2.5 seconds.
            if (!bot.TlCux2r8yE())
            {
                Thread.Sleep(1024);
                Application.DoEvents();
                Thread.Sleep(512);
                Application.DoEvents();
                Thread.Sleep(1024);
                Application.DoEvents();
            }
            ToggleSideMenu();
            Application.DoEvents();
            Thread.Sleep(512);
            Application.DoEvents();
            ClickMenuButton();
            Application.DoEvents();
            Thread.Sleep(512);
            Application.DoEvents();
            ClickLeftTab();
            Application.DoEvents();
            Thread.Sleep(512);
            Application.DoEvents();
            Thread.Sleep(512);
            Application.DoEvents();
            int offset = 0;
            bool firstScroll = false;
            bool secondScroll = false;
            bool thirdScroll = false;
            bool fourthScroll = false;
            if (!bot.TlCux2r8yE())
            {
                Application.DoEvents();
                Thread.Sleep(512);
                Application.DoEvents();
                Thread.Sleep(512);
                Application.DoEvents();
            }
            int position;
            foreach (ReBot.ReBot.PlayerInfo current in players)
            {
                if (!bot.g9bTJYj9Ay)
                {
                    return;
                }
                if (current.BuilderLine > 13 && !firstScroll)
                {
                    ClickPanelButton();
                    firstScroll = true;
                    if (total < 27)
                    {
                        offset = total - 14;
                    }
                    else
                    {
                        offset = 13;
                    }
                }
                if (current.BuilderLine > 26 && !secondScroll)
                {
                    ClickPanelButton();
                    secondScroll = true;
                    offset = total - 14;
                }
                if (current.BuilderLine > 39 && !thirdScroll)
                {
                    ClickPanelButton();
                    thirdScroll = true;
                    offset = total - 27;
                }
                if (current.BuilderLine > 52 && !fourthScroll)
                {
                    ClickPanelButton();
                    fourthScroll = true;
                    offset = total - 40;
                }
                // Pos must lowercase to one of the 17 keys above, or the lookup throws
                // KeyNotFoundException and the run stops.
                DragToPosition(positionPoints[current.Pos.ToLowerInvariant()], current.BuilderLine - offset);
                // For the position matching key 932, the source row is clicked three more times,
                // 50 ms apart, after the drag, at the same y=row*23+73 that DragToPosition
                // pressed.
                if (current.Pos.ToLowerInvariant() == Strings.LookupTable.Get(932))
                {
                    Application.DoEvents();
                    MouseClicker.MouseDown(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                    Thread.Sleep(10);
                    Application.DoEvents();
                    MouseClicker.MouseUp(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                    Thread.Sleep(50);
                    Application.DoEvents();
                    MouseClicker.MouseDown(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                    Thread.Sleep(10);
                    Application.DoEvents();
                    MouseClicker.MouseUp(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                    Thread.Sleep(50);
                    Application.DoEvents();
                    MouseClicker.MouseDown(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                    Thread.Sleep(10);
                    Application.DoEvents();
                    MouseClicker.MouseUp(335, (current.BuilderLine - offset) * 23 + 73);
                    Application.DoEvents();
                }
            }
            if (!bot.g9bTJYj9Ay)
            {
                return;
            }
            if (!skipSecondPass)
            {
                ClickPanelTop();
                ClickPanelTop();
                ClickPanelTop();
                ClickPanelTop();
                offset = 0;
                firstScroll = false;
                secondScroll = false;
                thirdScroll = false;
                fourthScroll = false;
                foreach (ReBot.ReBot.PlayerInfo player in players)
                {
                    if (!bot.g9bTJYj9Ay)
                    {
                        return;
                    }
                    if (player.BuilderLine > 13 && !firstScroll)
                    {
                        ClickPanelButton();
                        firstScroll = true;
                        if (total < 27)
                        {
                            offset = total - 14;
                        }
                        else
                        {
                            offset = 13;
                        }
                    }
                    if (player.BuilderLine > 26 && !secondScroll)
                    {
                        ClickPanelButton();
                        secondScroll = true;
                        offset = total - 14;
                    }
                    if (player.BuilderLine > 39 && !thirdScroll)
                    {
                        ClickPanelButton();
                        thirdScroll = true;
                        offset = total - 27;
                    }
                    if (player.BuilderLine > 52 && !fourthScroll)
                    {
                        ClickPanelButton();
                        fourthScroll = true;
                        offset = total - 40;
                    }
                    // This pass keys the drop target by Position rather than Pos, so both fields
                    // must hold valid keys when the second pass runs.
                    DragToPosition(positionPoints[player.Position.ToLowerInvariant()], player.BuilderLine - offset);
                }
            }
            // The substitute pass starts from the same top position and offset rules, and stops at
            // substituteLimit or at the end of the list.
            ClickPanelTop();
            ClickPanelTop();
            ClickPanelTop();
            ClickPanelTop();
            substitutes.Sort(ReBot.ReBot.PlayerInfo.ByBuilderLine);
            firstScroll = false;
            secondScroll = false;
            thirdScroll = false;
            fourthScroll = false;
            position = 0;
            offset = 0;
            for (; substitutes.Count > position && position < substituteLimit; position++)
            {
                if (!bot.g9bTJYj9Ay)
                {
                    return;
                }
                if (substitutes[position].BuilderLine > 13 && !firstScroll)
                {
                    ClickPanelButton();
                    firstScroll = true;
                    if (total < 27)
                    {
                        offset = total - 14;
                    }
                    else
                    {
                        offset = 13;
                    }
                }
                if (substitutes[position].BuilderLine > 26 && !secondScroll)
                {
                    ClickPanelButton();
                    secondScroll = true;
                    offset = total - 14;
                }
                if (substitutes[position].BuilderLine > 39 && !thirdScroll)
                {
                    ClickPanelButton();
                    thirdScroll = true;
                    offset = total - 27;
                }
                if (substitutes[position].BuilderLine > 52 && !fourthScroll)
                {
                    ClickPanelButton();
                    fourthScroll = true;
                    offset = total - 40;
                }
                ClickRowSlot(substitutes[position].BuilderLine - offset);
            }
        }

        /// <summary>
        /// Runs the header click, side option, list entry, an optional confirm click, the slider,
        /// and optional typed input in that order. The bot flag is checked after the header, side
        /// option, list entry and slider steps, and a false value abandons the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteActionPlan(int sideOption, int listEntry, int sliderValue, bool confirm, int inputValue)
        {
            ScrollToAnchor();
            ClickHeaderButton();
            if (!bot.g9bTJYj9Ay)
            {
                return;
            }
            SelectSideOption(sideOption);
            if (!bot.g9bTJYj9Ay)
            {
                return;
            }
            SelectListEntry(listEntry);
            if (!bot.g9bTJYj9Ay)
            {
                return;
            }
            if (confirm)
            {
                ClickConfirmDialog();
            }
            ClickSliderAt(sliderValue);
            if (!bot.g9bTJYj9Ay)
            {
                return;
            }
            // Only positive values are typed, as their decimal digits. For example, 120 types
            // "120".
            if (inputValue > 0)
            {
                TypeNameInput(inputValue.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickHeaderButton()
        {
            ScrollToAnchor();
            Thread.Sleep(200);
            ProcessPendingEvents();
            MouseClicker.MouseDown(600, 15);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            ReleaseMouseAt(600, 15);
            Application.DoEvents();
        }

        /// <summary>
        /// Fixed 200 ms wait, then a press and release at (700,15) with no hold between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClickNextButton()
        {
            ScrollToAnchor();
            Application.DoEvents();
            Thread.Sleep(200);
            ProcessPendingEvents();
            PressMouseAt(700, 15);
            ProcessPendingEvents();
            MouseClicker.MouseUp(700, 15);
            ProcessPendingEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickTopTab()
        {
            ScrollToAnchor();
            ProcessPendingEvents();
            Pause(200);
            Application.DoEvents();
            PressMouseAt(270, 15);
            Application.DoEvents();
            ReleaseMouseAt(270, 15);
            Application.DoEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickSlotRow(int line, int column, int count)
        {
            ScrollToAnchor();
            Application.DoEvents();
            Thread.Sleep(200);
            Application.DoEvents();
            MouseClicker.MouseDown(610, 73 + column * 40);
            Application.DoEvents();
            Pause(250);
            Application.DoEvents();
            ReleaseMouseAt(610, 73 + column * 40);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            if (line <= 6)
            {
                int entryY = 110 + column * 40 + 18 * line;
                Application.DoEvents();
                MouseClicker.MouseDown(610, entryY);
                ProcessPendingEvents();
                Pause(delay);
                Application.DoEvents();
                ReleaseMouseAt(610, entryY);
                Application.DoEvents();
            }
            else if (line <= 14)
            {
                int scrollY = 200 + column * 40;
                Application.DoEvents();
                MouseClicker.MouseDown(690, scrollY);
                Application.DoEvents();
                Pause(200);
                Application.DoEvents();
                ReleaseMouseAt(690, scrollY);
                ProcessPendingEvents();
                Pause(delay);
                ProcessPendingEvents();
                int listTop = 92 + column * 40;
                // Lists longer than 14 are capped at 15 here, so the back-count starts from the
                // 15th entry instead of the real end.
                int visible = count > 14 ? 15 : count;
                int row = 8 - (visible - line);
                int entryY = listTop + 18 * row;
                Application.DoEvents();
                PressMouseAt(610, entryY);
                ProcessPendingEvents();
                Thread.Sleep(200);
                Application.DoEvents();
                MouseClicker.MouseUp(610, entryY);
                ProcessPendingEvents();
            }
            else
            {
                int scrollY = 200 + column * 40;
                Application.DoEvents();
                for (int step = 0; step < 2; step++)
                {
                    MouseClicker.MouseDown(690, scrollY);
                    ProcessPendingEvents();
                    Thread.Sleep(200);
                    Application.DoEvents();
                    ReleaseMouseAt(690, scrollY);
                    Application.DoEvents();
                    Thread.Sleep(delay);
                    ProcessPendingEvents();
                }
                int listTop = 92 + column * 40;
                int row = 8 - (count - line);
                int entryY = listTop + 18 * row;
                ProcessPendingEvents();
                PressMouseAt(610, entryY);
                ProcessPendingEvents();
                Thread.Sleep(200);
                ProcessPendingEvents();
                ReleaseMouseAt(610, entryY);
                Application.DoEvents();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickLeftTab()
        {
            ScrollToAnchor();
            Pause(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(17, 50);
            ProcessPendingEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            ReleaseMouseAt(17, 50);
            ProcessPendingEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickConfirmDialog()
        {
            ScrollToAnchor();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(504, 154);
            ProcessPendingEvents();
            MouseClicker.MouseUp(504, 154);
            ProcessPendingEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickFilterButton()
        {
            ScrollToAnchor();
            Pause(delay);
            Application.DoEvents();
            PressMouseAt(90, 50);
            Application.DoEvents();
            Pause(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(90, 50);
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks (5,5) and then (392,363). Callers call this once for each BuilderLine threshold
        /// they cross and then raise their row offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickPanelButton()
        {
            ScrollToAnchor();
            PressMouseAt(5, 5);
            Thread.Sleep(delay);
            ProcessPendingEvents();
            ReleaseMouseAt(5, 5);
            Application.DoEvents();
            Pause(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(392, 363);
            Application.DoEvents();
            Thread.Sleep(200);
            ProcessPendingEvents();
            ReleaseMouseAt(392, 363);
            ProcessPendingEvents();
        }

        /// <summary>
        /// Clicks (5,5) and then (392,88), with no ScrollToAnchor. Callers repeat it two or four
        /// times before clicking rows from offset 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickPanelTop()
        {
            MouseClicker.MouseDown(5, 5);
            Pause(delay);
            Application.DoEvents();
            MouseClicker.MouseUp(5, 5);
            Application.DoEvents();
            Thread.Sleep(delay);
            Application.DoEvents();
            MouseClicker.MouseDown(392, 88);
            Application.DoEvents();
            Thread.Sleep(200);
            Application.DoEvents();
            ReleaseMouseAt(392, 88);
            Application.DoEvents();
        }

        /// <summary>
        /// Presses on row row of the list at x=335, y=row*23+73, moves to the target and releases
        /// there. For example, row 4 presses at y=165.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DragToPosition(ClickPoint target, int row)
        {
            // With an anchor set, a click at (5,5) comes first and the release waits 2×delay after
            // the move. Without one, a single delay is used.
            if (anchorElement != null)
            {
                PressMouseAt(5, 5);
                Pause(delay);
                ProcessPendingEvents();
                MouseClicker.MouseUp(5, 5);
                Pause(delay);
                Application.DoEvents();
                MouseClicker.MouseDown(335, row * 23 + 73);
                ProcessPendingEvents();
                Pause(delay);
                Application.DoEvents();
                MoveMouseTo(target.X, target.Y);
                Application.DoEvents();
                Thread.Sleep(delay * 2);
                Application.DoEvents();
                ReleaseMouseAt(target.X, target.Y);
                ProcessPendingEvents();
                return;
            }
            Thread.Sleep(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(335, row * 23 + 73);
            ProcessPendingEvents();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            MouseClicker.MouseMove(target.X, target.Y);
            Application.DoEvents();
            Thread.Sleep(delay);
            ProcessPendingEvents();
            ReleaseMouseAt(target.X, target.Y);
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks the same row geometry as DragToPosition twice, the clicks 100 ms apart, with no
        /// hold on either press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickRowSlot(int row)
        {
            Thread.Sleep(delay);
            ProcessPendingEvents();
            PressMouseAt(335, row * 23 + 73);
            Application.DoEvents();
            MouseClicker.MouseUp(335, row * 23 + 73);
            Application.DoEvents();
            Pause(100);
            Application.DoEvents();
            MouseClicker.MouseDown(335, row * 23 + 73);
            Application.DoEvents();
            ReleaseMouseAt(335, row * 23 + 73);
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the list at (570,73), then picks an entry 19 px apart from the next, starting at
        /// y=94. For example, option 1 gives y=113.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectSideOption(int option)
        {
            ScrollToAnchor();
            Pause(delay);
            ProcessPendingEvents();
            PressMouseAt(570, 73);
            Application.DoEvents();
            MouseClicker.MouseUp(570, 73);
            Application.DoEvents();
            Pause(delay);
            ProcessPendingEvents();
            MouseClicker.MouseDown(570, 94 + option * 19);
            Application.DoEvents();
            MouseClicker.MouseUp(570, 94 + option * 19);
            ProcessPendingEvents();
        }

        /// <summary>
        /// OffsetRectangle is relative to the offset parent, so summing Left up the OffsetParent
        /// chain gives the left edge relative to the document. For example, 10 inside a parent at
        /// 30 inside a root at 0 gives 40. Scroll positions are not subtracted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetElementLeft(HtmlElement element)
        {
            Rectangle bounds = element.OffsetRectangle;
            int left = bounds.Left;
            HtmlElement parent = element.OffsetParent;
            while (parent != null)
            {
                bounds = GetOffsetRectangle(parent);
                left = left + bounds.Left;
                parent = parent.OffsetParent;
            }
            return left;
        }

        /// <summary>
        /// Same walk as GetElementLeft, summing Top values instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetElementTop(HtmlElement element)
        {
            Rectangle bounds = element.OffsetRectangle;
            int top = bounds.Top;
            HtmlElement parent = element.OffsetParent;
            while (parent != null)
            {
                bounds = parent.OffsetRectangle;
                top = top + bounds.Top;
                parent = parent.OffsetParent;
            }
            return top;
        }
    }
}
