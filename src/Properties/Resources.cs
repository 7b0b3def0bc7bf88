using System.Drawing;

namespace PageScanning.Properties
{
	internal static class Resources
	{
		/// <summary>
		/// Read from the embedded playback_start.png, a blank placeholder image.
		/// </summary>
		internal static Bitmap playback_start
		{
			get { return new Bitmap(typeof(Resources), "playback_start.png"); }
		}
	}
}
