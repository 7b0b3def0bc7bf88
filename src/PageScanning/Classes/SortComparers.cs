namespace PageScanning.Classes
{
	internal class SortComparers
	{
		public static readonly SortComparers Instance = new SortComparers();

		/// <summary>
		/// Earlier date first.
		/// </summary>
		public int CompareByDate(ClickCandidate first, ClickCandidate second)
		{
			// Equal dates return 0, so their relative order is not fixed here.
			return first.DateValue.CompareTo(second.DateValue);
		}
	}
}
