using PageScanning.Classes;

namespace BotContracts
{
	/// <summary>
	/// How a caller queues page actions for the main window to run.
	/// </summary>
	public interface IBotController
	{
		void Enqueue(QueueAction action);
	}
}
