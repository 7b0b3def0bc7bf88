using System.Drawing;
using System.Windows.Forms;

namespace PageScanning
{
    partial class PlayField
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox autoCheckBox;
        private CheckBox runCheckBox;
        private Panel optionsPanel;
        private ComboBox taskComboBox;
        private Label selectedTaskLabel;
        private Label statusLabel;

        /// <summary>
        /// Hides Form.Activated. False until InitializeGuard arms it; from then on the mode drives
        /// the run switch.
        /// </summary>
        new bool Activated;

        public PlayField()
        {
            InitializeComponent();
            UpdateControlStates();
        }

        /// <summary>
        /// Arms the guard once the run switch is on.
        /// </summary>
        void InitializeGuard()
        {
            if (runCheckBox.Checked)
                Activated = true;
        }

        /// <summary>
        /// Alt+A and Alt+R work the auto and run switches.
        /// </summary>
        void InitializeHotkeys()
        {
            autoCheckBox.Text = "&Auto";
            runCheckBox.Text = "&Run";
        }

        /// <summary>
        /// Applies the mode, then tells whether the field runs.
        /// </summary>
        void InitializeField()
        {
            UpdateControlStates();
            statusLabel.Text = runCheckBox.Checked ? "Running" : "Stopped";
        }

        void UpdateTaskName()
        {
            selectedTaskLabel.Text = taskComboBox.Text;
        }

        /// <summary>
        /// A digit picks the task at that place in the list, counted from 0.
        /// </summary>
        void OnTaskComboKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar))
                return;
            int index = e.KeyChar - '0';
            if (index < taskComboBox.Items.Count)
                taskComboBox.SelectedIndex = index;
            e.Handled = true;
        }

        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            autoCheckBox = new CheckBox();
            runCheckBox = new CheckBox();
            optionsPanel = new Panel();
            selectedTaskLabel = new Label();
            statusLabel = new Label();
            taskComboBox = CreateTaskComboBox("taskComboBox");
            SuspendLayout();
            // autoCheckBox
            autoCheckBox.Location = new Point(10, 10);
            autoCheckBox.Name = "autoCheckBox";
            autoCheckBox.Size = new Size(90, 20);
            autoCheckBox.CheckedChanged += OnSettingsChanged;
            // runCheckBox
            runCheckBox.Location = new Point(110, 10);
            runCheckBox.Name = "runCheckBox";
            runCheckBox.Size = new Size(90, 20);
            runCheckBox.CheckedChanged += OnRunToggled;
            // selectedTaskLabel
            selectedTaskLabel.Location = new Point(10, 36);
            selectedTaskLabel.Name = "selectedTaskLabel";
            selectedTaskLabel.Size = new Size(200, 18);
            // optionsPanel
            optionsPanel.BorderStyle = BorderStyle.FixedSingle;
            optionsPanel.Location = new Point(10, 58);
            optionsPanel.Name = "optionsPanel";
            optionsPanel.Size = new Size(200, 40);
            // statusLabel
            statusLabel.Location = new Point(10, 105);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(200, 18);
            // taskComboBox
            taskComboBox.SelectedIndexChanged += OnTaskChanged;
            // PlayField
            ClientSize = new Size(220, 150);
            Controls.Add(autoCheckBox);
            Controls.Add(runCheckBox);
            Controls.Add(selectedTaskLabel);
            Controls.Add(optionsPanel);
            Controls.Add(statusLabel);
            Controls.Add(taskComboBox);
            Name = "PlayField";
            Text = "Play field";
            ResumeLayout(false);
        }
    }
}
