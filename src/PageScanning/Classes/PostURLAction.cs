namespace PageScanning.Classes
{
	/// <summary>
	/// Which handler a page load runs.
	/// </summary>
	public enum PostURLAction
	{
		None,
		Filter,
		Candidate
	}
}
