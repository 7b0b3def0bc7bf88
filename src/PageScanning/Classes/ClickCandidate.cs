using System.Windows.Forms;

namespace PageScanning.Classes
{
	/// <summary>
	/// Pairs a page element with a date value used to order candidates.
	/// </summary>
	internal struct ClickCandidate
	{
		/// <summary>
		/// Compared by CompareByDate, where smaller values sort first.
		/// </summary>
		public long DateValue;
		public HtmlElement Element;
	}
}
