internal static class HashHelper
{
	/// <summary>
	/// 32-bit FNV-1a over the string's UTF-16 code units, as the compiler's string switch computes
	/// it; null gives 0.
	/// </summary>
	public static uint ComputeStringHash(string text)
	{
		uint hash = 0;
		if (text != null)
		{
			hash = 2166136261u;
			for (int i = 0; i < text.Length; i++)
			{
				hash = (text[i] ^ hash) * 16777619u;
			}
		}
		return hash;
	}
}
