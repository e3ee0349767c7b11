public static class PPs
{
	public const string GAMENAME = "RingFlight";
	public const string GCMLINK = "http://localhost:8765/gcm";
	/// <summary>
	/// Keys must not contain '=', since the prefs file splits lines on it.
	/// </summary>
	public const string PPINTALLCOUNT = "PPINTALLCOUNT";
	public const string PPJOYSTICK_TOGGLE = "PPJOYSTICK_TOGGLE";
}
