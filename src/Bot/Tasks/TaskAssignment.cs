/*
 * Holds a label, a position and a task together; the constructor sets all three, and each can be
 * read or replaced later through its get/set pair, which stores the value unchecked.
 */
namespace Bot.Tasks
{
	internal class TaskAssignment
	{
		public TaskAssignment(string label,ReBot.Position location,ReBot.Task task)
		{
			this.label = label;
			this.location = location;
			// The constructor's task becomes the current task, and SetCurrentTask overwrites it
			// without keeping the earlier one.
			currentTask = task;
		}
		private string label;
		private ReBot.Position location;
		private ReBot.Task currentTask;
		public string GetLabel()
		{
			return label;
		}
		public void SetLabel(string label)
		{
			this.label = label;
		}
		public ReBot.Position GetLocation()
		{
			return location;
		}
		public void SetLocation(ReBot.Position location)
		{
			this.location = location;
		}
		public ReBot.Task GetCurrentTask()
		{
			return currentTask;
		}
		public void SetCurrentTask(ReBot.Task task)
		{
			currentTask = task;
		}
	}
}
