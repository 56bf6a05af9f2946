/*
 * Maps a nullable bool to a signed byte: 0 is null, 1 true, 2 false. When reading, any other
 * nonzero value also becomes false.
 */
namespace Quariro.Net.Serialization.Flatbuffers;

public static class BoolAsByteFlatbuffers
{
	public static sbyte ToFlatbuffers(bool? value)
	{
		if (value is null)
		{
			return 0;
		}

		if (value.Value)
		{
			return 1;
		}
		else
		{
			return 2;
		}
	}

	public static bool? FromFlatbuffers(sbyte value)
	{
		if (value == 0)
		{
			return null;
		}

		if (value == 1)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
}
