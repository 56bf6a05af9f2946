namespace Quariro.Net.Serialization;

/// <summary>
/// Index helpers for reading vectors that were written back to front.
/// </summary>
public static class DecodeArray
{
	/// <summary>
	/// Yields count - 1 down to 0.
	/// </summary>
	public static IEnumerable<int> ReversedRange(int count)
	{
		for (var i = count - 1; i >= 0; i--)
		{
			yield return i;
		}
	}
}
