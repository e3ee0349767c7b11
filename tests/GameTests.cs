using System.Net;
using UnityEngine;
using Xunit;

public class GameTests
{
	readonly StringWriter output = new();

	/// <summary>
	/// Each test starts from a fresh scene; axes and deltaTime are reset because they are static
	/// and one test changes them.
	/// </summary>
	public GameTests ()
	{
		Console.SetOut(output);
		File.Delete("PlayerPrefs.txt");
		// A set install count keeps Build from posting the first-start report.
		PlayerPrefs.SetInt(PPs.PPINTALLCOUNT, 1);
		Program.Build();
		Program.Run("axis 0 0");
		Time.deltaTime = 0.02f;
	}

	static Transform Find (string name) => GameObject.Find(name).transform;

	[Fact]
	public async Task FirstStartReportsTheInstallAndALaterOneDoesNot ()
	{
		File.Delete("PlayerPrefs.txt");
		using var listener = new HttpListener();
		listener.Prefixes.Add(PPs.GCMLINK + "/");
		listener.Start();
		Program.Build();
		var context = await listener.GetContextAsync().WaitAsync(TimeSpan.FromSeconds(10));
		Assert.Equal("appname=RingFlight(ELVOVIK)", WebUtility.UrlDecode(new StreamReader(context.Request.InputStream).ReadToEnd()));
		context.Response.Close();
		output.GetStringBuilder().Clear();
		Program.Build();
		Assert.Contains("Its Done", output.ToString());
		var late = listener.GetContextAsync();
		// Nothing may arrive within two seconds, so WhenAny must return the delay.
		Assert.NotSame(late, await Task.WhenAny(late, Task.Delay(2000)));
	}

	[Fact]
	public void MenuCraftFliesThreeUnitsASecond ()
	{
		// 50 frames of 0.02 s make one second, and at three units a second that gives z 3.
		Assert.Contains("menu (0.00, 0.00, 3.00)", Program.Run("frames 50"));
	}

	[Fact]
	public void CameraClosesFivePercentOfTheGapAndLooksAtThePlayer ()
	{
		Assert.Contains("camera (0.00, 1.00, -5.49)", Program.Run("frames 1"));
		var toPlayer = Find("Player").position - Find("Camera").position;
		Assert.Equal(toPlayer.y / toPlayer.z, Find("Camera").forward.y / Find("Camera").forward.z, 4);
	}

	[Fact]
	public void RigidbodyCraftTurnsByTheStickAndPushesForward ()
	{
		Program.Run("axis 1 1");
		Assert.Contains("craft velocity (0.00, 0.00, 0.10) spin (-0.02, 0.02, 0.00)", Program.Run("frames 1"));
		Time.deltaTime = 0.01f;
		Assert.Contains("craft velocity (0.00, 0.00, 0.20)", Program.Run("frames 2"));
	}

	[Fact]
	public void JoystickToggleFollowsTheSavedPref ()
	{
		Assert.Contains("toggle hidden", Program.Run(""));
		PlayerPrefs.SetInt(PPs.PPJOYSTICK_TOGGLE, 1);
		Program.Build();
		Assert.Contains("toggle shown", Program.Run(""));
	}

	[Fact]
	public void CraftFliesTwelveUnitsASecondAndTurnsTowardTheStick ()
	{
		// 50 frames make one second, so twelve units a second gives z 12.
		Assert.Contains("player (0.00, 0.00, 12.00) facing (0.00, 0.00, 1.00)", Program.Run("frames 50"));
		Program.Run("axis 1 0");
		Assert.Contains("facing (1.00, 0.00, 0.00)", Program.Run("frames 50"));
	}

	[Fact]
	public void HeldArrowButtonMovesTheCraftOnItsAxisUntilReleased ()
	{
		Program.Run("press up");
		Program.Run("frames 50");
		Program.Run("release up");
		Program.Run("press left");
		// Two seconds ahead give z 24; each held second moves one unit on its axis.
		Assert.Contains("player (-1.00, 1.00, 24.00)", Program.Run("frames 50"));
	}

	[Fact]
	public void LaserRunsToTheTokenAndReportsTheHitOncePerContact ()
	{
		// The Token's radius-1 sphere at z 30 is hit on its near face at z 29; two pieces after
		// the split mean one message.
		Assert.Contains("laser to (0.00, 0.00, 29.00)", Program.Run("frames 3"));
		Assert.Equal(2, output.ToString().Split("Target was hit!").Length);
		Find("Token").position = new Vector3(0, 50, 30);
		Assert.Contains("laser to (0.00, 0.00, 21.20)", Program.Run("frames 2"));
		Find("Token").position = new Vector3(0, 0, 30);
		Program.Run("frames 1");
		Assert.Equal(3, output.ToString().Split("Target was hit!").Length);
	}

	[Fact]
	public void FireLaunchesABulletWithSoundAndLocksOnTheLevelsLastOne ()
	{
		Assert.Contains("btnShoot '4' on", Program.Run("fire"));
		var bullet = GameObject.Find("Bullet");
		Assert.Equal(60, bullet.GetComponent<Rigidbody>().velocity.z, 3);
		Assert.NotNull(bullet.GetComponent<AudioSource>().clip);
		Program.Run("fire");
		Program.Run("fire");
		Assert.Contains("btnShoot '1' on", Program.Run("fire"));
		Assert.Contains("btnShoot '0' locked", Program.Run("fire"));
	}

	[Fact]
	public void OnlyTheActiveRingActivatesTheNextAndGoesFiveSecondsLater ()
	{
		Program.Run("enter Ring1");
		Program.Run("enter Ring1");
		Program.Run("enter Ring3");
		// 240 frames reach 4.8 s and 20 more reach 5.2 s, so Ring1 goes five seconds after entry;
		// the repeat and inactive entries count for nothing.
		Assert.Contains("rings left 3", Program.Run("frames 240"));
		Assert.Contains("rings left 2", Program.Run("frames 20"));
		Program.Run("enter Ring2");
		Assert.Contains("rings left 1", Program.Run("frames 260"));
	}
}
