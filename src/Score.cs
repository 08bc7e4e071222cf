/// <summary>
/// The finished run's numbers, set by the play part and read by ResultController.
/// </summary>
public static class Score
{
	public static int distance;
	public static int star;
	public static int total;
}
