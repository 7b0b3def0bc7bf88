/*
 * Keeps the task and run controls in step with the auto checkbox. Task and settings changes both
 * rebuild the control states, toggling between the options panel and the task combobox. Toggling
 * run repeats three setup steps in a fixed order. The file also builds a task combobox and
 * extracts a name segment from a control's name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PageScanning
{
    public partial class PlayField : Form
    {
        #region Event
        void OnTaskChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        void OnRunToggled(object sender, EventArgs e)
        {
            // Runs guard, hotkey and field setup in this order on every toggle, whether the run
            // box became checked or unchecked.
            InitializeGuard();
            InitializeHotkeys();
            InitializeField();
        }

        void UpdateControlStates()
        {
            // Auto mode hides options and enables the combobox; manual mode does the reverse, and
            // the run box is touched only when Activated is true.
            if (autoCheckBox.Checked)
            {
                RefreshTaskPanel(false);
                if (Activated)
                {
                    // In auto mode run is both locked and cleared, so it cannot stay on.
                    runCheckBox.Enabled = false;
                    runCheckBox.Checked = false;
                }
            }
            else
            {
                RefreshTaskPanel(true);
                if (Activated)
                    runCheckBox.Enabled = true;
            }
        }

        void RefreshTaskPanel(bool manual)
        {
            optionsPanel.Visible = manual;
            taskComboBox.Enabled = !manual;
            if (manual)
            {
                UpdateTaskName();
                // Manual mode reloads the task name and hotkeys before returning, leaving the
                // labels below untouched.
                InitializeHotkeys();
                return;
            }
            selectedTaskLabel.Text = taskComboBox.Name;
            this.statusLabel.Text = "";
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ComboBox CreateTaskComboBox(string name)
        {
            ComboBox comboBox = new ComboBox();

            comboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            comboBox.Width = 100;
            comboBox.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));        
            comboBox.FormattingEnabled = true;
            comboBox.ImeMode = ImeMode.NoControl;
            comboBox.ItemHeight = 13;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Dock = DockStyle.Bottom;
            comboBox.Margin = new Padding(0);
            comboBox.Name = name;
            comboBox.Size = new Size(77, 21);
   
            comboBox.KeyPress += OnTaskComboKeyPress;
            // The KeyPress handler is attached before the items from Lib's task list are bound.
            Lib.BindComboboxList(comboBox, Lib.GetTaskList());
            return comboBox;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string ParseControlName(Control control)
        {
            // Examples: "checkBox" returns "checkBox", "opt_speed" returns "speed", "a_b_c"
            // returns "b", and "panel" has no underscore so returns "0".
            if (control.Name.Equals("checkBox"))
                return control.Name;
            string[] parts = control.Name.Split('_');
            if (parts.Length > 1 && parts[1] != null)
                return parts[1];
            return "0";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on the explicit disposing path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
