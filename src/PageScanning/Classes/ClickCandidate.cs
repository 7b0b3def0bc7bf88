using System.Windows.Forms;

namespace PageScanning.Classes
{
	internal struct ClickCandidate
	{
		public int DateValue;
		public HtmlElement Element;
	}
}
