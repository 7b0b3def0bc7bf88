// Stand-in for the program's hidden string table. Its strings are not in the source, so nothing
// is decoded or invented here: every lookup returns an empty string.
namespace Strings
{
	public static class LookupTable
	{
		public static string Get(int offset)
		{
			return string.Empty;
		}
	}
}
