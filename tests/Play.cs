using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and StaticVariables are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a user of the example does: starts it, types commands and reads what it prints.
class Play {
	public const string ToSurgery = "tap playButtonClick; wait 2; tap SelectLevel; wait 1.1";
	public const string FirstScreen = "drag tweezer blood; wait 3.2; drag xrayTray leg xrayMove; wait 7; drag Injection handcollider; wait 2.5; drag InjHandle; wait 3.5; drag clothTray leg; wait 1; drag Light lightCollideAt; wait 1; tap nextButton";
	public const string SecondScreen = "drag cottontweezer cottonTweezColl; wait 3; drag knife cottonTweezColl; swipe knife 210; wait 1.2; drag clamp clampcoll1 clampMove1; wait 1; drag clamp clampcoll1 clampMove2; wait 1.2; drag microscopeTray clampcoll1 microscopeMove";
	readonly StringWriter output = new StringWriter();
	int read;

	public Play(int seed = 1, string commands = "") {
		Console.SetOut(output);
		Program.Start(seed);
		Do(commands);
	}

	// Runs commands separated by ';' and returns all that was printed since the last call; no script
	// may throw on the way.
	public string Do(string commands) {
		foreach (string command in commands.Split(';')) Program.Command(command);
		string printed = output.ToString().Substring(read);
		read += printed.Length;
		Assert.DoesNotContain("Exception", printed);
		return printed;
	}

	public static GameObject Find(string name) => GameObject.Find(name);

	public static bool Shown(string name) => Find(name).GetComponent<Image>().enabled;

	public static Vector3 At(string name) => Find(name).transform.localPosition;
}
