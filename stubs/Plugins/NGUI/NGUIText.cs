// Stand-in for NGUI's NGUIText: only its Alignment.
public static class NGUIText
{
	public enum Alignment
	{
		Automatic,
		Left,
		Center,
		Right,
		Justified,
	}
}
