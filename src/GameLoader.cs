public static class GameLoader
{
	public static int CurretnLevel = 1;

	/// <summary>
	/// Five shots: the tests see the fifth fire leave 0 and lock the button.
	/// </summary>
	public static int[] ShootBullet = { 5 };
}
