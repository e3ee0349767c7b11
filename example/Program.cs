// The engine's part for the Unity stand-in: builds the scene, starts it and runs typed commands.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Each input line is one command, answered with the scene state after it; end of input stops.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Build();
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Run(line));
	}

	public static void Build ()
	{
		// Clearing first lets Build run again, as the tests do, without doubled objects.
		GameObject.scene.Clear();
		var player = Make("Player", Vector3.zero, typeof(PlayerMovement), typeof(CharacterController), typeof(PlayerMotor), typeof(RayCast_Script), typeof(LineRenderer), typeof(Collider));
		var shooter = player.GetComponent<RayCast_Script>();
		shooter.bullet = Make("Bullet", Vector3.zero, typeof(Rigidbody));
		shooter.bullet_fire = new AudioClip();
		// The bullet stays only a template for Instantiate: off the scene, it gets no Start or
		// Update, and Find returns the fired copies.
		GameObject.scene.Remove(shooter.bullet);
		player.GetComponent<PlayerMotor>().joystickToggle = Make("JoystickToggle", Vector3.zero, typeof(Image)).GetComponent<Image>();
		Make("Camera", new Vector3(0, 1, -5.5f), typeof(PlayerCamera)).GetComponent<PlayerCamera>().lookAt = player.transform;
		Make("Craft", new Vector3(10, 0, 0), typeof(Rigidbody), typeof(PlayerController));
		Make("MenuPlayer", Vector3.zero, typeof(MenuPlayer));
		Make("InstallEntry", Vector3.zero, typeof(ChekerForInstallEntry));
		Make("Token", new Vector3(0, 0, 30), typeof(Collider));
		var canvas = Make("Canvas", Vector3.zero).transform;
		canvas.SetParent(Make("CanvInput", Vector3.zero).transform);
		var button = Make("btnShoot", Vector3.zero, typeof(Button)).transform;
		button.SetParent(canvas);
		Make("Label", Vector3.zero, typeof(Text)).transform.SetParent(button);
		var rings = new Ring[3];
		for (int i = 0; i < 3; i++)
			rings[i] = Make("Ring" + (i + 1), new Vector3(20, 0, 20 * (i + 1)), typeof(Ring), typeof(Collider)).GetComponent<Ring>();
		Make("Objective", Vector3.zero, typeof(Objective)).GetComponent<Objective>().rings = rings;
		// Start goes out only once every object exists, so each may Find the others; the copy
		// keeps the loop valid if Start adds objects.
		foreach (var g in GameObject.scene.ToList())
			g.SendMessage("Start");
	}

	static GameObject Make (string name, Vector3 position, params Type[] components)
	{
		var g = new GameObject(name);
		g.transform.position = position;
		foreach (var type in components)
			g.AddComponent(type);
		return g;
	}

	public static string Run (string command)
	{
		var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var player = GameObject.Find("Player");
		var button = GameObject.Find("btnShoot");
		// An empty line gives null and only reports the state.
		switch (words.FirstOrDefault())
		{
			case "axis":
				CrossPlatformInputManager.SetAxis("Horizontalj", float.Parse(words[1]));
				CrossPlatformInputManager.SetAxis("Verticalj", float.Parse(words[2]));
				break;
			case "press":
			case "release":
				// "press up" sends up_true and "release up" sends up_false.
				player.SendMessage(words[1] + (words[0] == "press" ? "_true" : "_false"));
				break;
			case "fire":
				if (button.GetComponent<Button>().interactable)
					player.SendMessage("Onclick_Fire");
				break;
			case "enter":
				// An unknown name does nothing.
				GameObject.Find(words[1])?.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
				break;
			case "frames":
				for (int i = 0; i < int.Parse(words[1]); i++)
					Frame();
				break;
		}
		var craft = GameObject.Find("Craft").GetComponent<Rigidbody>();
		return $"player {player.transform.position} facing {player.transform.forward} | camera {GameObject.Find("Camera").transform.position}"
			+ $" | craft velocity {craft.velocity} spin {craft.angularVelocity} | menu {GameObject.Find("MenuPlayer").transform.position}"
			+ $" | laser to {player.GetComponent<LineRenderer>().positions[1]} | btnShoot '{button.transform.GetComponentInChildren<Text>().text}'"
			+ $" {(button.GetComponent<Button>().interactable ? "on" : "locked")} | toggle {(GameObject.Find("JoystickToggle").GetComponent<Image>().enabled ? "shown" : "hidden")}"
			+ $" | rings left {GameObject.scene.Count(g => g.GetComponent<Ring>() != null)}";
	}

	// Update, then FixedUpdate; then due Destroys.
	static void Frame ()
	{
		foreach (var method in new[] { "Update", "FixedUpdate" })
			foreach (var g in GameObject.scene.ToList())
				g.SendMessage(method);
		Time.time += Time.deltaTime;
		// Removal uses the advanced time, so Destroy(x, 5) at time 1 removes x in the first frame
		// that brings time to 6.
		GameObject.scene.RemoveAll(g => UnityEngine.Object.doomed.Exists(d => d.obj == g && d.at <= Time.time));
	}
}
