using System.Windows.Forms;
using BotContracts;
using PageScanning.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PageScanning.Tests
{
	public class FormTests
	{
		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		static string[] LogLines(MainForm form)
		{
			return System.Array.FindAll(Find<TextBox>(form, "LogBox").Lines, line => line != "");
		}

		[Fact]
		public void StartEndsTheCycleWhenNoEntryCanBeWorked()
		{
			using (var form = new MainForm())
			{
				form.Show();
				var start = Find<Button>(form, "StartButton");

				start.PerformClick();
				Assert.False(form.cycleRunning);
				Assert.Equal("", form.StatusText);

				form.entries.Add(new MainForm.PageEntry { Id = 1 });
				start.PerformClick();
				Assert.False(form.cycleRunning);
				Assert.Equal("No next cycle set", form.StatusText);
				Assert.Empty(LogLines(form));
			}
		}

		[Fact]
		public void QueuedActionsThatFailLogTheError()
		{
			using (var form = new MainForm())
			{
				form.Show();
				IBotController controller = form;
				var start = Find<Button>(form, "StartButton");

				controller.Enqueue(new QueueAction { Action = PostURLAction.Filter });
				start.PerformClick();
				Assert.Empty(form.actionQueue);
				Assert.Single(LogLines(form));

				controller.Enqueue(new QueueAction { Action = PostURLAction.Candidate, Param = new[] { "5" } });
				start.PerformClick();
				Assert.Single(form.actionQueue);
				Assert.Equal(2, LogLines(form).Length);
			}
		}

		[Fact]
		public void AutoModeHidesOptionsAndOnceArmedClearsTheRunSwitch()
		{
			using (var field = new PlayField())
			{
				field.Show();
				var auto = Find<CheckBox>(field, "autoCheckBox");
				var run = Find<CheckBox>(field, "runCheckBox");
				var options = Find<Panel>(field, "optionsPanel");
				var tasks = Find<ComboBox>(field, "taskComboBox");
				var taskLabel = Find<Label>(field, "selectedTaskLabel");

				auto.Checked = true;
				Assert.False(options.Visible);
				Assert.True(tasks.Enabled);
				Assert.Equal("taskComboBox", taskLabel.Text);
				Assert.True(run.Enabled);

				auto.Checked = false;
				Assert.True(options.Visible);
				Assert.False(tasks.Enabled);
				Assert.Equal(tasks.Text, taskLabel.Text);
				Assert.NotEqual("", taskLabel.Text);

				run.Checked = true;
				auto.Checked = true;
				Assert.False(run.Checked);
				Assert.False(run.Enabled);

				auto.Checked = false;
				Assert.True(run.Enabled);
			}
		}
	}
}
