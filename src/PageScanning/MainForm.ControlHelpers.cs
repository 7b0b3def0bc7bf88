/*
 * Static one-step helpers for MainForm that take untyped object arguments, cast each to a specific
 * Windows Forms, registry, regex or component type, and then set one property, subscribe one
 * handler, add one item or make one call. An argument of the wrong type fails with
 * InvalidCastException inside the helper, before anything changes. The layout and initialization
 * helpers work in pairs around a batch of property changes: SuspendLayout and BeginInit come
 * first, then ResumeLayout, PerformLayout and EndInit. Two nested comparable structs close the
 * file: ItemRecord orders by a string sort key, and PageEntry orders by label or index, or by
 * amount or price shifted by a multiplier under a shared static sort direction.
 */
namespace PageScanning {
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Drawing;
	using System.Security.Principal;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Globalization;
	using System.Media;
	
	public partial class MainForm : System.Windows.Forms.Form, BotContracts.IBotController {
		/// <summary>
		/// NoInlining keeps this and every helper below as a separate call frame in the JIT.
		/// Passing anything other than MouseEventArgs throws InvalidCastException, so this only
		/// suits mouse events such as MouseUp, MouseMove or MouseClick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.MouseButtons GetMouseButton(System.Object eventArgs) {
			System.Windows.Forms.MouseEventArgs args = ((System.Windows.Forms.MouseEventArgs)(eventArgs));
			return args.Button;
		}
		
		/// <summary>
		/// Returns the zero-based position the new item took, which equals the collection's Count
		/// before the add. The item must derive from ToolStripItem.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddToolStripItem(System.Object items, System.Object item) {
			System.Windows.Forms.ToolStripItemCollection collection = ((System.Windows.Forms.ToolStripItemCollection)(items));
			return collection.Add((System.Windows.Forms.ToolStripItem)(item));
		}
		
		/// <summary>
		/// X is measured in the client coordinates of the control that raised the event, which is
		/// the same frame ShowDropDownAt expects for that control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMouseX(System.Object eventArgs) {
			System.Windows.Forms.MouseEventArgs args = ((System.Windows.Forms.MouseEventArgs)(eventArgs));
			return args.X;
		}
		
		/// <summary>
		/// x and y are offsets from the control's client origin. For example, passing GetMouseX and
		/// the event's Y from a MouseUp on the same control opens the menu at the cursor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowDropDownAt(System.Object dropDown, System.Object control, int x, int y) {
			System.Windows.Forms.ToolStripDropDown menu = ((System.Windows.Forms.ToolStripDropDown)(dropDown));
			menu.Show(((System.Windows.Forms.Control)(control)), x, y);
		}
		
		/// <summary>
		/// The colour getters return named known colours. All of them are opaque except
		/// GetTransparentColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetGreenYellowColor() {
			return System.Drawing.Color.GreenYellow;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLightPinkColor() {
			return System.Drawing.Color.LightPink;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLimeColor() {
			return System.Drawing.Color.Lime;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLightCoralColor() {
			return System.Drawing.Color.LightCoral;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetSkyBlueColor() {
			return System.Drawing.Color.SkyBlue;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLightGreenColor() {
			return System.Drawing.Color.LightGreen;
		}
		
		/// <summary>
		/// Regex.IsMatch throws ArgumentNullException for a null input. A match anywhere in the
		/// string counts unless the pattern itself is anchored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRegexMatch(System.Object regex, System.Object input) {
			System.Text.RegularExpressions.Regex pattern = ((System.Text.RegularExpressions.Regex)(regex));
			return pattern.IsMatch(((string)(input)));
		}
		
		/// <summary>
		/// Transparent has an alpha of zero. As a BackColor it is accepted only by controls that
		/// support transparent backgrounds; other controls throw ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetTransparentColor() {
			return System.Drawing.Color.Transparent;
		}
		
		/// <summary>
		/// With throwOnMissingValue true, a missing value raises ArgumentException; with false, the
		/// call does nothing. The key must have been opened writable, otherwise DeleteValue throws
		/// UnauthorizedAccessException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteRegistryValue(System.Object registryKey, System.Object valueName, bool throwOnMissingValue) {
			Microsoft.Win32.RegistryKey key = ((Microsoft.Win32.RegistryKey)(registryKey));
			key.DeleteValue(((string)(valueName)), throwOnMissingValue);
		}
		
		/// <summary>
		/// Reaches the protected Dispose(bool) overload because this helper is a member of
		/// MainForm, so the argument must be a MainForm and not just any Form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeForm(System.Object form, bool disposing) {
			MainForm target = ((MainForm)(form));
			target.Dispose(disposing);
		}
		
		/// <summary>
		/// SuspendLayout calls nest, so each one needs its own matching ResumeControlLayout, or the
		/// control never lays itself out again. SuspendControlLayout below does exactly the same
		/// thing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControl(System.Object control) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.SuspendLayout();
		}
		
		/// <summary>
		/// Must be balanced by EndInitialize on the same component once its properties are set.
		/// Between the two calls the component treats the property changes as one batch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(System.Object component) {
			System.ComponentModel.ISupportInitialize target = ((System.ComponentModel.ISupportInitialize)(component));
			target.BeginInit();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(System.Object control) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.SuspendLayout();
		}
		
		/// <summary>
		/// The icon set here applies to balloon tips shown after this call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBalloonTipIcon(System.Object notifyIcon, System.Windows.Forms.ToolTipIcon icon) {
			System.Windows.Forms.NotifyIcon target = ((System.Windows.Forms.NotifyIcon)(notifyIcon));
			target.BalloonTipIcon = icon;
		}
		
		/// <summary>
		/// NotifyIcon rejects text beyond its length limit with ArgumentException, so a long status
		/// string makes this throw.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNotifyIconText(System.Object notifyIcon, System.Object text) {
			System.Windows.Forms.NotifyIcon target = ((System.Windows.Forms.NotifyIcon)(notifyIcon));
			target.Text = ((string)(text));
		}
		
		/// <summary>
		/// Sets the tab order among sibling controls; controls with equal values fall back to their
		/// z-order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(System.Object control, int tabIndex) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.TabIndex = tabIndex;
		}
		
		/// <summary>
		/// Adding a control that already has another parent moves it out of that parent's
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(System.Object controls, System.Object control) {
			System.Windows.Forms.Control.ControlCollection collection = ((System.Windows.Forms.Control.ControlCollection)(controls));
			collection.Add(((System.Windows.Forms.Control)(control)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(System.Object control, System.Windows.Forms.Padding margin) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Margin = margin;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(System.Object tabControl, int index) {
			System.Windows.Forms.TabControl target = ((System.Windows.Forms.TabControl)(tabControl));
			target.SelectedIndex = index;
		}
		
		/// <summary>
		/// Each call adds one more subscription, so subscribing the same handler twice runs it
		/// twice per event. The handler must be a MouseEventHandler delegate.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseUpHandler(System.Object control, System.Object handler) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.MouseUp += ((System.Windows.Forms.MouseEventHandler)(handler));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(System.Object tabPage, System.Drawing.Point location) {
			System.Windows.Forms.TabPage target = ((System.Windows.Forms.TabPage)(tabPage));
			target.Location = location;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageUseVisualStyleBackColor(System.Object tabPage, bool value) {
			System.Windows.Forms.TabPage target = ((System.Windows.Forms.TabPage)(tabPage));
			target.UseVisualStyleBackColor = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetLightGrayColor() {
			return System.Drawing.Color.LightGray;
		}
		
		/// <summary>
		/// MouseMove fires continuously while the pointer moves over the control, so the handler
		/// runs many times during a single drag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMouseMoveHandler(System.Object control, System.Object handler) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.MouseMove += ((System.Windows.Forms.MouseEventHandler)(handler));
		}
		
		/// <summary>
		/// The size is still clamped by the control's MinimumSize and MaximumSize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize(System.Object control, System.Drawing.Size size) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Size = size;
		}
		
		/// <summary>
		/// The Name is the key used by Controls.Find and by the string indexer of
		/// ControlCollection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(System.Object control, System.Object name) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Name = ((string)(name));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelImeMode(System.Object label, System.Windows.Forms.ImeMode mode) {
			System.Windows.Forms.Label target = ((System.Windows.Forms.Label)(label));
			target.ImeMode = mode;
		}
		
		/// <summary>
		/// When true, the button paints with the visual-style background and ignores BackColor
		/// whenever visual styles are active.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonUseVisualStyleBackColor(System.Object button, bool value) {
			System.Windows.Forms.ButtonBase target = ((System.Windows.Forms.ButtonBase)(button));
			target.UseVisualStyleBackColor = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(System.Object control, System.Object handler) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Click += ((System.EventHandler)(handler));
		}
		
		/// <summary>
		/// Anchor and Dock exclude each other: setting Anchor resets Dock to None, and setting Dock
		/// resets Anchor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(System.Object control, System.Windows.Forms.AnchorStyles anchor) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Anchor = anchor;
		}
		
		/// <summary>
		/// DropDownList makes the text non-editable, so the value can only come from the item list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboBoxDropDownStyle(System.Object comboBox, System.Windows.Forms.ComboBoxStyle style) {
			System.Windows.Forms.ComboBox target = ((System.Windows.Forms.ComboBox)(comboBox));
			target.DropDownStyle = style;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetListFormattingEnabled(System.Object listControl, bool value) {
			System.Windows.Forms.ListControl target = ((System.Windows.Forms.ListControl)(listControl));
			target.FormattingEnabled = value;
		}
		
		/// <summary>
		/// With AutoSize true, the control can resize itself and override a size given earlier
		/// through SetControlSize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(System.Object control, bool value) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.AutoSize = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(System.Object label, System.Drawing.ContentAlignment alignment) {
			System.Windows.Forms.Label target = ((System.Windows.Forms.Label)(label));
			target.TextAlign = alignment;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxTabStop(System.Object groupBox, bool value) {
			System.Windows.Forms.GroupBox target = ((System.Windows.Forms.GroupBox)(groupBox));
			target.TabStop = value;
		}
		
		/// <summary>
		/// A TextBox ignores its PasswordChar while Multiline is true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBaseMultiline(System.Object textBox, bool value) {
			System.Windows.Forms.TextBoxBase target = ((System.Windows.Forms.TextBoxBase)(textBox));
			target.Multiline = value;
		}
		
		/// <summary>
		/// SelectedIndexChanged fires for changes made in code as well as by the user, including
		/// changes made during setup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddSelectedIndexChangedHandler(System.Object comboBox, System.Object handler) {
			System.Windows.Forms.ComboBox target = ((System.Windows.Forms.ComboBox)(comboBox));
			target.SelectedIndexChanged += ((System.EventHandler)(handler));
		}
		
		/// <summary>
		/// TextChanged also fires on programmatic Text assignments, so subscribing before initial
		/// values are set runs the handler during setup.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(System.Object control, System.Object handler) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.TextChanged += ((System.EventHandler)(handler));
		}
		
		/// <summary>
		/// Padding is the space inside the control's bounds; SetControlMargin sets the spacing
		/// outside them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(System.Object control, System.Windows.Forms.Padding padding) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Padding = padding;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageTabIndex(System.Object tabPage, int tabIndex) {
			System.Windows.Forms.TabPage target = ((System.Windows.Forms.TabPage)(tabPage));
			target.TabIndex = tabIndex;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlFont(System.Object control, System.Object font) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Font = ((System.Drawing.Font)(font));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTableColumnCount(System.Object table, int count) {
			System.Windows.Forms.TableLayoutPanel target = ((System.Windows.Forms.TableLayoutPanel)(table));
			target.ColumnCount = count;
		}
		
		/// <summary>
		/// Returns the index of the added style. Styles apply to columns by position, in the order
		/// they were added.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddColumnStyle(System.Object columnStyles, System.Object style) {
			System.Windows.Forms.TableLayoutColumnStyleCollection collection = ((System.Windows.Forms.TableLayoutColumnStyleCollection)(columnStyles));
			return collection.Add(((System.Windows.Forms.ColumnStyle)(style)));
		}
		
		/// <summary>
		/// Returns the collection as object so it can go straight into AddColumnStyle.
		/// GetTableRowStyles and AddRowStyle work the same way for rows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetTableColumnStyles(System.Object table) {
			System.Windows.Forms.TableLayoutPanel target = ((System.Windows.Forms.TableLayoutPanel)(table));
			return target.ColumnStyles;
		}
		
		/// <summary>
		/// A column or row of -1 lets the panel place the control in the next free cell.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTableControl(System.Object controls, System.Object control, int column, int row) {
			System.Windows.Forms.TableLayoutControlCollection collection = ((System.Windows.Forms.TableLayoutControlCollection)(controls));
			collection.Add(((System.Windows.Forms.Control)(control)), column, row);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddRowStyle(System.Object rowStyles, System.Object style) {
			System.Windows.Forms.TableLayoutRowStyleCollection collection = ((System.Windows.Forms.TableLayoutRowStyleCollection)(rowStyles));
			return collection.Add(((System.Windows.Forms.RowStyle)(style)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Object GetTableRowStyles(System.Object table) {
			System.Windows.Forms.TableLayoutPanel target = ((System.Windows.Forms.TableLayoutPanel)(table));
			return target.RowStyles;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlDock(System.Object control, System.Windows.Forms.DockStyle dock) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.Dock = dock;
		}
		
		/// <summary>
		/// CustomFormat only takes effect when Format is DateTimePickerFormat.Custom.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateTimePickerFormat(System.Object picker, System.Windows.Forms.DateTimePickerFormat format) {
			System.Windows.Forms.DateTimePicker target = ((System.Windows.Forms.DateTimePicker)(picker));
			target.Format = format;
		}
		
		/// <summary>
		/// When true, the picker shows spin buttons instead of a drop-down calendar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateTimePickerShowUpDown(System.Object picker, bool value) {
			System.Windows.Forms.DateTimePicker target = ((System.Windows.Forms.DateTimePicker)(picker));
			target.ShowUpDown = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateTimePickerCustomFormat(System.Object picker, System.Object format) {
			System.Windows.Forms.DateTimePicker target = ((System.Windows.Forms.DateTimePicker)(picker));
			target.CustomFormat = ((string)(format));
		}
		
		/// <summary>
		/// True makes the label draw its text with GDI+ instead of GDI, which can change text
		/// metrics and wrapping.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelUseCompatibleTextRendering(System.Object label, bool value) {
			System.Windows.Forms.Label target = ((System.Windows.Forms.Label)(label));
			target.UseCompatibleTextRendering = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxCheckAlign(System.Object checkBox, System.Drawing.ContentAlignment alignment) {
			System.Windows.Forms.CheckBox target = ((System.Windows.Forms.CheckBox)(checkBox));
			target.CheckAlign = alignment;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonTextAlign(System.Object button, System.Drawing.ContentAlignment alignment) {
			System.Windows.Forms.ButtonBase target = ((System.Windows.Forms.ButtonBase)(button));
			target.TextAlign = alignment;
		}
		
		/// <summary>
		/// CheckedChanged fires when Checked is changed in code as well as by a click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(System.Object checkBox, System.Object handler) {
			System.Windows.Forms.CheckBox target = ((System.Windows.Forms.CheckBox)(checkBox));
			target.CheckedChanged += ((System.EventHandler)(handler));
		}
		
		/// <summary>
		/// Lowering Maximum below the current Value pulls Value down to the new maximum.
		/// SetNumericUpDownMinimum raises Value in the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNumericUpDownMaximum(System.Object numericUpDown, decimal value) {
			System.Windows.Forms.NumericUpDown target = ((System.Windows.Forms.NumericUpDown)(numericUpDown));
			target.Maximum = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTextBoxMouseClickHandler(System.Object textBox, System.Object handler) {
			System.Windows.Forms.TextBoxBase target = ((System.Windows.Forms.TextBoxBase)(textBox));
			target.MouseClick += ((System.Windows.Forms.MouseEventHandler)(handler));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTableRowCount(System.Object table, int count) {
			System.Windows.Forms.TableLayoutPanel target = ((System.Windows.Forms.TableLayoutPanel)(table));
			target.RowCount = count;
		}
		
		/// <summary>
		/// A value outside Minimum..Maximum throws ArgumentOutOfRangeException, so set both bounds
		/// before calling this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNumericUpDownValue(System.Object numericUpDown, decimal value) {
			System.Windows.Forms.NumericUpDown target = ((System.Windows.Forms.NumericUpDown)(numericUpDown));
			target.Value = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboBoxFlatStyle(System.Object comboBox, System.Windows.Forms.FlatStyle style) {
			System.Windows.Forms.ComboBox target = ((System.Windows.Forms.ComboBox)(comboBox));
			target.FlatStyle = style;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNumericUpDownMinimum(System.Object numericUpDown, decimal value) {
			System.Windows.Forms.NumericUpDown target = ((System.Windows.Forms.NumericUpDown)(numericUpDown));
			target.Minimum = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabStop(System.Object control, bool value) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.TabStop = value;
		}
		
		/// <summary>
		/// Checked only has a visible effect while ShowCheckBox is true; an unchecked picker shows
		/// its value as disabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateTimePickerChecked(System.Object picker, bool value) {
			System.Windows.Forms.DateTimePicker target = ((System.Windows.Forms.DateTimePicker)(picker));
			target.Checked = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDateTimePickerShowCheckBox(System.Object picker, bool value) {
			System.Windows.Forms.DateTimePicker target = ((System.Windows.Forms.DateTimePicker)(picker));
			target.ShowCheckBox = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackgroundImageLayout(System.Object control, System.Windows.Forms.ImageLayout layout) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.BackgroundImageLayout = layout;
		}
		
		/// <summary>
		/// The handler must be a LinkLabelLinkClickedEventHandler; the event arguments say which
		/// link in the label was clicked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddLinkClickedHandler(System.Object linkLabel, System.Object handler) {
			System.Windows.Forms.LinkLabel target = ((System.Windows.Forms.LinkLabel)(linkLabel));
			target.LinkClicked += ((System.Windows.Forms.LinkLabelLinkClickedEventHandler)(handler));
		}
		
		/// <summary>
		/// The character '\0' turns masking off and shows the text in plain form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxPasswordChar(System.Object textBox, char passwordChar) {
			System.Windows.Forms.TextBox target = ((System.Windows.Forms.TextBox)(textBox));
			target.PasswordChar = passwordChar;
		}
		
		/// <summary>
		/// Returns the image resource as object so callers can assign it to any image-typed
		/// property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPlaybackStartImage() {
			return global::PageScanning.Properties.Resources.playback_start;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(System.Object label, bool value) {
			System.Windows.Forms.Label target = ((System.Windows.Forms.Label)(label));
			target.TabStop = value;
		}
		
		/// <summary>
		/// A zero width or height in the size means there is no maximum in that dimension.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlMaximumSize(System.Object control, System.Drawing.Size size) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.MaximumSize = size;
		}
		
		/// <summary>
		/// A negative length throws ArgumentOutOfRangeException. The limit applies to typed input
		/// only; text assigned in code can be longer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxMaxLength(System.Object textBox, int maxLength) {
			System.Windows.Forms.TextBoxBase target = ((System.Windows.Forms.TextBoxBase)(textBox));
			target.MaxLength = maxLength;
		}
		
		/// <summary>
		/// Tick is raised on the UI thread through the message loop, so it is delayed while that
		/// thread is busy. The timer only ticks once it is enabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTimerTickHandler(System.Object timer, System.Object handler) {
			System.Windows.Forms.Timer target = ((System.Windows.Forms.Timer)(timer));
			target.Tick += ((System.EventHandler)(handler));
		}
		
		/// <summary>
		/// RunWorkerCompleted is raised on the thread that started the worker when that thread has
		/// a synchronization context. If DoWork threw, reading Result rethrows that exception
		/// wrapped in TargetInvocationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddWorkerCompletedHandler(System.Object worker, System.Object handler) {
			System.ComponentModel.BackgroundWorker target = ((System.ComponentModel.BackgroundWorker)(worker));
			target.RunWorkerCompleted += ((System.ComponentModel.RunWorkerCompletedEventHandler)(handler));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormMargin(System.Object form, System.Windows.Forms.Padding margin) {
			System.Windows.Forms.Form target = ((System.Windows.Forms.Form)(form));
			target.Margin = margin;
		}
		
		/// <summary>
		/// In setup order this comes after the property changes and before PerformControlLayout.
		/// Passing false defers the pending layout to that explicit call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(System.Object control, bool performLayout) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.ResumeLayout(performLayout);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(System.Object control) {
			System.Windows.Forms.Control target = ((System.Windows.Forms.Control)(control));
			target.PerformLayout();
		}
		
		/// <summary>
		/// Closes the batch opened by BeginInitialize; calling it without that earlier call breaks
		/// the pairing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInitialize(System.Object component) {
			System.ComponentModel.ISupportInitialize target = ((System.ComponentModel.ISupportInitialize)(component));
			target.EndInit();
		}
		
		/// <summary>
		/// File-like record whose default ordering uses only SortKey. The other fields do not
		/// affect either comparison defined here.
		/// </summary>
		internal struct ItemRecord : System.IComparable<ItemRecord> {
			
			public string Name;
			
			public string Path;
			
			public string SortKey;
			
			public string Extension;
			
			public System.DateTime Modified;
			
			public int Sequence;
			
			public int Quantity;
			
			public int Priority;
			
			public int Score;
			
			public int Duration;
			
			public int Rank;
			
			public int Depth;
			
			public int Weight;
			
			public int Threshold;
			
			public int Limit;
			
			/// <summary>
			/// string.CompareTo uses the current culture, so the order can change with the UI
			/// culture. A null SortKey on this instance throws NullReferenceException, while a null
			/// other.SortKey sorts first.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int CompareTo(ItemRecord other) {
				return CompareStrings(SortKey, other.SortKey);
			}
			
			/// <summary>
			/// A static comparison that can be passed to List.Sort as a Comparison delegate. It
			/// orders by Name with the same culture-sensitive rules, and throws if first.Name is
			/// null.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static int CompareByName(ItemRecord first, ItemRecord second) {
				return first.Name.CompareTo(second.Name);
			}
			
			/// <summary>
			/// Both arguments must be strings or null; any other type fails the cast.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int CompareStrings(System.Object first, System.Object second) {
				return ((string)(first)).CompareTo(((string)(second)));
			}
		}
		
		internal partial struct PageEntry : System.IComparable<PageEntry> {
			
			/// <summary>
			/// Fields of an orderable page entry. The comparisons below read only Label, Index,
			/// Amount, Price and Multiplier.
			/// </summary>
			public int Index;
			
			public string Label;
			
			public string Description;
			
			public bool IsEnabled;
			
			public string Owner;
			
			public string Tag;
			
			public int Width;
			
			public int Price;
			
			public int Count;
			
			public int Amount;
			
			public int Total;
			
			public int Cost;
			
			public int Margin;
			
			public string Note;
			
			public int Quality;
			
			public bool IsVisible;
			
			public bool IsLocked;
			
			/// <summary>
			/// As an sbyte, Multiplier spans -128..127, so the 300-per-step shift below ranges from
			/// -38100 to 38100.
			/// </summary>
			public sbyte Multiplier;
			
			/// <summary>
			/// Static, so one setting is shared by every PageEntry. Set it before sorting and leave
			/// it unchanged until the sort finishes.
			/// </summary>
			public static System.Windows.Forms.SortOrder SortDirection;
			
			/// <summary>
			/// Culture-sensitive comparison on Label; a null Label on this instance throws
			/// NullReferenceException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int CompareTo(PageEntry other) {
				return Label.CompareTo(other.Label);
			}
			
			/// <summary>
			/// Uses int.CompareTo rather than subtraction, so extreme Index values cannot overflow
			/// the result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static int CompareByIndex(PageEntry first, PageEntry second) {
				return first.Index.CompareTo(second.Index);
			}
			
			/// <summary>
			/// Each step of Multiplier moves an entry toward the front by 300 in both directions.
			/// In ascending order, A (Amount 100, Multiplier 1) becomes -200 and B (Amount 350,
			/// Multiplier 0) stays 350, so A leads. In descending order the values are 400 and 350,
			/// and A still leads. If B's Amount is 500 instead, descending gives 400 against 500
			/// and B leads, because an Amount gap over 300 outweighs one step.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static int CompareByAmount(PageEntry first, PageEntry second) {
				// Every value other than Ascending, including SortOrder.None, is treated as
				// descending.
				int direction = SortDirection == System.Windows.Forms.SortOrder.Ascending ? -1 : 1;
				int firstValue = first.Amount + 300 * first.Multiplier * direction;
				int secondValue = second.Amount + 300 * second.Multiplier * direction;
				
				// The ascending branch compares first to second; the other branch swaps the
				// operands to reverse the order. Equal shifted values return 0, and List.Sort does
				// not keep the original order of ties.
				if (SortDirection == System.Windows.Forms.SortOrder.Ascending) {
					return firstValue.CompareTo(secondValue);
				}
				
				return secondValue.CompareTo(firstValue);
			}
			
			/// <summary>
			/// Same shift-and-compare rule as CompareByAmount, applied to Price: for example, Price
			/// 100 with Multiplier 1 becomes -200 when ascending and 400 otherwise.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static int CompareByPrice(PageEntry first, PageEntry second) {
				int direction = SortDirection == System.Windows.Forms.SortOrder.Ascending ? -1 : 1;
				int firstValue = first.Price + 300 * first.Multiplier * direction;
				int secondValue = second.Price + 300 * second.Multiplier * direction;
				
				// The condition is inverted relative to CompareByAmount, but the outcome is the
				// same: ascending compares first to second, and every other direction compares
				// second to first.
				if (SortDirection != System.Windows.Forms.SortOrder.Ascending) {
					return secondValue.CompareTo(firstValue);
				}
				
				return firstValue.CompareTo(secondValue);
			}
		}
	}
}
