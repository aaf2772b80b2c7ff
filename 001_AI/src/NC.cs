/// <summary>Number helpers.</summary>
public static class NC
{
	/// <summary>The value kept within min and max.</summary>
	public static int Clamp(int min, int max, int value)
	{
		return value < min ? min : value > max ? max : value;
	}
}
