namespace Bot.Tasks
{
	internal class TaskAssignment
	{
		/// <summary>
		/// Label, position and task are stored exactly as given; neither constructor nor setters
		/// check for null.
		/// </summary>
		public TaskAssignment(string e,ReBot.Position i,ReBot.Task m)
		{
			label = e;
			location = i;
			currentTask = m;
		}
		private string label;
		private ReBot.Position location;
		private ReBot.Task currentTask;
		public string GetLabel()
		{
			return label;
		}
		public void SetLabel(string e)
		{
			label = e;
		}
		public ReBot.Position GetLocation()
		{
			return location;
		}
		public void SetLocation(ReBot.Position e)
		{
			location = e;
		}
		public ReBot.Task GetCurrentTask()
		{
			return currentTask;
		}
		public void SetCurrentTask(ReBot.Task e)
		{
			currentTask = e;
		}
	}
}
