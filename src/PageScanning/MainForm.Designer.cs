using System.Drawing;
using System.Windows.Forms;

namespace PageScanning
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components;
		private WebBrowser Browser;
		private Label IdListLabel;
		private TextBox IdListBox;
		private Label CountLabel;
		private TextBox MinCountBox;
		private TextBox MaxCountBox;
		private CheckBox EnabledCheck;
		private CheckBox SkipCheck;
		private Label FilterLabel;
		private ComboBox FilterComboBox;
		private Label ActionLabel;
		private ComboBox ActionSelector;
		private Button StartButton;
		private Button PlayFieldButton;
		private Label StatusLabel;
		private TextBox LogBox;
		private Timer CycleTimer;
		private NotifyIcon TrayIcon;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Browser = new WebBrowser();
			this.IdListLabel = new Label();
			this.IdListBox = new TextBox();
			this.CountLabel = new Label();
			this.MinCountBox = new TextBox();
			this.MaxCountBox = new TextBox();
			this.EnabledCheck = new CheckBox();
			this.SkipCheck = new CheckBox();
			this.FilterLabel = new Label();
			this.FilterComboBox = new ComboBox();
			this.ActionLabel = new Label();
			this.ActionSelector = new ComboBox();
			this.StartButton = new Button();
			this.PlayFieldButton = new Button();
			this.StatusLabel = new Label();
			this.LogBox = new TextBox();
			this.CycleTimer = new Timer(this.components);
			this.TrayIcon = new NotifyIcon(this.components);
			this.SuspendLayout();
			// Browser
			this.Browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Browser.Location = new Point(230, 10);
			this.Browser.Name = "Browser";
			this.Browser.Size = new Size(650, 540);
			this.Browser.DocumentCompleted += this.Browser_DocumentCompleted;
			// IdListLabel
			this.IdListLabel.Location = new Point(10, 10);
			this.IdListLabel.Name = "IdListLabel";
			this.IdListLabel.Size = new Size(210, 18);
			this.IdListLabel.Text = "Entry ids (comma-separated)";
			// IdListBox
			this.IdListBox.Location = new Point(10, 30);
			this.IdListBox.Name = "IdListBox";
			this.IdListBox.Size = new Size(210, 20);
			// CountLabel
			this.CountLabel.Location = new Point(10, 58);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Size = new Size(80, 18);
			this.CountLabel.Text = "Min / max";
			// MinCountBox
			this.MinCountBox.Location = new Point(95, 56);
			this.MinCountBox.Name = "MinCountBox";
			this.MinCountBox.Size = new Size(60, 20);
			this.MinCountBox.Text = "0";
			// MaxCountBox
			this.MaxCountBox.Location = new Point(160, 56);
			this.MaxCountBox.Name = "MaxCountBox";
			this.MaxCountBox.Size = new Size(60, 20);
			this.MaxCountBox.Text = "10";
			// EnabledCheck
			this.EnabledCheck.Location = new Point(10, 84);
			this.EnabledCheck.Name = "EnabledCheck";
			this.EnabledCheck.Size = new Size(100, 20);
			this.EnabledCheck.Text = "Enabled";
			// SkipCheck
			this.SkipCheck.Location = new Point(115, 84);
			this.SkipCheck.Name = "SkipCheck";
			this.SkipCheck.Size = new Size(105, 20);
			this.SkipCheck.Text = "Skip";
			// FilterLabel
			this.FilterLabel.Location = new Point(10, 112);
			this.FilterLabel.Name = "FilterLabel";
			this.FilterLabel.Size = new Size(210, 18);
			this.FilterLabel.Text = "Filter";
			// FilterComboBox
			this.FilterComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			this.FilterComboBox.Location = new Point(10, 132);
			this.FilterComboBox.Name = "FilterComboBox";
			this.FilterComboBox.Size = new Size(210, 21);
			// ActionLabel
			this.ActionLabel.Location = new Point(10, 160);
			this.ActionLabel.Name = "ActionLabel";
			this.ActionLabel.Size = new Size(210, 18);
			this.ActionLabel.Text = "Action";
			// ActionSelector
			this.ActionSelector.DropDownStyle = ComboBoxStyle.DropDown;
			this.ActionSelector.Location = new Point(10, 180);
			this.ActionSelector.Name = "ActionSelector";
			this.ActionSelector.Size = new Size(210, 21);
			// StartButton
			this.StartButton.Image = (Image)GetPlaybackStartImage();
			this.StartButton.ImageAlign = ContentAlignment.MiddleLeft;
			this.StartButton.Location = new Point(10, 210);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new Size(100, 28);
			this.StartButton.Text = "Start";
			this.StartButton.Click += this.StartButton_Click;
			// PlayFieldButton
			this.PlayFieldButton.Location = new Point(120, 210);
			this.PlayFieldButton.Name = "PlayFieldButton";
			this.PlayFieldButton.Size = new Size(100, 28);
			this.PlayFieldButton.Text = "Play field";
			this.PlayFieldButton.Click += this.PlayFieldButton_Click;
			// StatusLabel
			this.StatusLabel.Location = new Point(10, 246);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new Size(210, 18);
			// LogBox
			this.LogBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.LogBox.Location = new Point(10, 270);
			this.LogBox.Multiline = true;
			this.LogBox.Name = "LogBox";
			this.LogBox.ReadOnly = true;
			this.LogBox.ScrollBars = ScrollBars.Vertical;
			this.LogBox.Size = new Size(210, 280);
			// CycleTimer
			this.CycleTimer.Tick += this.CycleTimer_Tick;
			// TrayIcon
			this.TrayIcon.Icon = SystemIcons.Application;
			this.TrayIcon.Text = "PageScanning";
			this.TrayIcon.Visible = true;
			// MainForm
			this.ClientSize = new Size(890, 560);
			this.Controls.Add(this.Browser);
			this.Controls.Add(this.IdListLabel);
			this.Controls.Add(this.IdListBox);
			this.Controls.Add(this.CountLabel);
			this.Controls.Add(this.MinCountBox);
			this.Controls.Add(this.MaxCountBox);
			this.Controls.Add(this.EnabledCheck);
			this.Controls.Add(this.SkipCheck);
			this.Controls.Add(this.FilterLabel);
			this.Controls.Add(this.FilterComboBox);
			this.Controls.Add(this.ActionLabel);
			this.Controls.Add(this.ActionSelector);
			this.Controls.Add(this.StartButton);
			this.Controls.Add(this.PlayFieldButton);
			this.Controls.Add(this.StatusLabel);
			this.Controls.Add(this.LogBox);
			this.Name = "MainForm";
			this.Text = "PageScanning";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
