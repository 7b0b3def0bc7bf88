namespace PageScanning.Classes
{
	public class QueueAction
	{
		public PostURLAction Action;
		/// <summary>
		/// Null until assigned, since the field has no initializer.
		/// </summary>
		public string[] Param;
	}
}
