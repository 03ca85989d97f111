/*
 * Runs levels 3 to 7 through scripted input and checks the results. Each test starts a level with
 * Play.Level and a list of "tap", "drag" and "wait" commands, and keeps going in the same session
 * with Play.Then. Both calls return the text log of sounds, particles, animations and ads produced
 * by those commands. Assertions then read that log, object positions through Play.At, the flags
 * string from Play.Flags and the loaded level through Play.NextLoads. Commands run in order, so
 * the waits between drags give each stage time to become ready for the next part.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Levels 3 to 7, the repairs: J6 to J11, and the drag stages' rules.
public class RepairTests {

	[Fact]
	public void J6_Level3TapsOffThenTenPartsInTurnThenNextLoadsLevel4 () {
		// Each drag is followed by a wait, and kandi is dragged twice to the same spot with longer
		// waits after it. A shorter wait could make the next drag land before its stage is live.
		string output = Play.Level (3, "tap btoti toti1", "tap thandle toti2", "tap ctoti toti3", "wait 1.2",
			"drag bpipes -3.2 -0.9", "wait 1.2", "drag bdowns -3.2 -1.45", "wait 1.2",
			"drag kandi -2.1 -1.9", "wait 2.7", "drag kandi -2.1 -1.9", "wait 3.7",
			"drag bpiece -3.2 -0.35", "wait 1.2", "drag ttotis 1.2 -0.2", "wait 1.2",
			"drag kandi 2.18 -1.9", "wait 2.7", "drag kandi 2.18 -1.9", "wait 4.2",
			"drag cpiece 4.6 -0.9", "wait 1.2", "drag pipes 4.6 -1.5", "wait 1.2");
		// None of the three taps toggles anything back on, so all three stay off.
		Assert.False (Play.On ("btoti") || Play.On ("thandle") || Play.On ("ctoti"));
		// Euler angles are read in the 0 to 360 range, so this expects -75 to compare within two
		// decimal places.
		Assert.Equal (-75f, GameObject.Find ("ctoti").transform.eulerAngles.z, 2);
		Play.At ("bpipes", -3.2f, -0.9f);
		Play.At ("pipes", 4.6f, -1.5f);
		// Once the last part is placed, no s3_Drag1 component is left in the scene.
		Assert.Null (Object.FindObjectOfType<s3_Drag1> ());
		Assert.Contains ("sound nicesound played", output);
		Play.NextLoads (4, 3.8785f, -2.51f);
	}

	[Fact]
	public void J7_Level4WrenchRingNutWrenchThenNextLoadsLevel5 () {
		// After 2.9 seconds the wrench sound is still playing and the wrench has turned away from
		// zero.
		string output = Play.Level (4, "wait 1.2", "drag rench 0.6 -0.3", "wait 2.9");
		Assert.Contains ("sound renchsound played", output);
		Assert.DoesNotContain ("renchsound stopped", output);
		Assert.NotEqual (0f, GameObject.Find ("rench").transform.eulerAngles.z);
		// A further 0.2 seconds is enough for the sound to stop.
		Assert.Contains ("sound renchsound stopped", Play.Then ("wait 0.2"));

		output = Play.Then ("wait 4.2", "drag gol2 0.6 -0.3", "wait 1.2", "drag nut 0.6 -0.3", "wait 1.2", "drag rench 0.6 -0.3", "wait 5.2");
		Play.At ("gol1", 8.2732f, -0.2732f);
		Play.At ("gol2", 0.6f, -0.3f);
		Play.At ("nut", 0.6f, -0.3f);
		Play.At ("rench", 8.635f, -0.282f);
		// The newline-joined text must appear as one contiguous block, so it checks both the order
		// of these sounds and that nothing is logged between them.
		Assert.Contains ("sound renchsound played\nsound renchsound stopped\nsound wellsound played", output);
		Play.NextLoads (5, 3.2144f, -1.15f);
	}

	[Fact]
	public void J8_Level5DoorsPipesTapTilePotAndTileThenNextLoadsLevel6 () {
		Play.Level (5, "tap dl dl", "tap dr dr", "wait 3.5");
		Assert.Equal (-90f, GameObject.Find ("dl").transform.eulerAngles.y, 2);
		Assert.Equal (1f, GameObject.Find ("or").GetComponent<tk2dSprite> ().color.a);

		string output = Play.Then ("drag dpipe 1.6 -0.9", "wait 1.2", "drag dpipe2 1.6 -0.4", "wait 0.1",
			"tap ol ol", "tap or or", "wait 1.9", "tap toti toti", "tap tile2 tile2", "wait 2.2",
			"drag fpipe -1.2 -1.6", "wait 1.2", "drag kandi -3.32 -1.8", "wait 2.7", "drag kandi -3.32 -1.8", "wait 3.7",
			"drag tile1 -1.2 -1.6", "wait 1.2");
		Assert.Equal (0f, GameObject.Find ("dl").transform.eulerAngles.y, 2);
		Assert.Equal (0f, GameObject.Find ("dr").transform.eulerAngles.y, 2);
		// The drip particles stop just before the drip sound, with nothing logged in between.
		Assert.Contains ("particles ddr stopped\nsound dropsound stopped", output);
		Play.At ("tile2", -10f, -2.26f);
		Play.At ("tile1", -1.2f, -1.6f);
		Assert.Contains ("ads: Unity ad shown\nsound yeee played", output);
		Play.NextLoads (6, 3.79f, -2.1f);
	}

	[Fact]
	public void J9_Level6PipesWrenchMotorNutsAndWrenchThenNextLoadsLevel7 () {
		string output = Play.Level (6, "tap pipe1 pipe1", "tap pipe3 pipe3", "wait 2.7",
			"drag ps 1.2 -0.75", "wait 1.2", "drag rench -3.8661 -0.9482", "wait 6.2", "drag rench -3.4488 -0.9482", "wait 6.2",
			"drag rench -3.8661 -1.2354", "wait 6.2", "drag rench -3.4487 -1.2354", "wait 7.2",
			"tap garari garari", "wait 1.2", "tap h1 handle1", "drag mf -3.66 -1.09",
			"drag nut1 -3.8661 -0.9482", "drag nut2 -3.4488 -0.9482", "drag nut3 -3.8661 -1.2354", "drag nut4 -3.4487 -1.2354", "wait 1.2",
			"drag rench -3.8661 -0.9482", "wait 15");
		Assert.Contains ("animation an1 played\nsound motorsound played", output);
		// The count is exact, so one wrench play too many or too few fails the test.
		Assert.Equal (8, Regex.Matches (output, "sound renchsound played").Count);
		Play.At ("mf", -3.66f, -1.09f);
		Play.At ("nut4", -3.4487f, -1.2354f);
		Play.At ("rench", -8.7287f, -1.2405f);
		Assert.Contains ("sound nicesound played", output);
		Play.NextLoads (7, 3.6244f, -2.287f);
	}

	[Fact]
	public void J10_Level7LeakStopsAfterTheSecondTurnThenNextAsksForLevel8 () {
		string output = Play.Level (7, "tap handle1 handle", "wait 0.6", "tap gol1 gol1", "wait 1.2", "drag rench -1.35 -0.95", "wait 7.2");
		Assert.Contains ("sound renchsound stopped", output);
		// The leak particles are not logged at all after the first turn.
		Assert.DoesNotContain ("ddr1", output);

		output = Play.Then ("drag rench -1.35 -0.03", "wait 5.2", "drag gol2 -1.35 -0.03", "tap gol2 gol2", "wait 1.2",
			"drag pipe1 1.2 -1.3", "wait 1.2", "drag pipe2 2.2 -1.3", "wait 1.2", "drag pipe3 3.2 -1.3", "wait 1.2");
		// Both leaks stop, and the drop sound stops only after that.
		Assert.Contains ("particles ddr1 stopped\nparticles ddr2 stopped\nsound dropsound stopped", output);
		Play.At ("gol2", -1.35f, -0.03f);
		Play.At ("pipe3", 3.2f, -1.3f);
		Assert.Contains ("sound yeee played", output);
		Play.At ("next", 3.85f, -2.48f);
		// An empty flags string after the last pipe means no drag stage is still pending.
		Assert.Equal ("flags:", Play.Flags ());

		// Level 8 is not in the build, so tapping next logs that and level 7 stays loaded.
		Assert.Contains ("level 8 is not in the build", Play.Then ("tap next play"));
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void J11_ADropAwayFromTheSpotSendsThePartBackAndTheStageStaysLive () {
		// Dropping the wrench at 3, 3 misses its spot. The wrench goes back to its start position,
		// and flag p1 keeps the stage live.
		Play.Level (4, "wait 1.2", "drag rench 3 3");
		Play.At ("rench", -0.6965f, -2.2868f);
		Assert.Equal ("flags: p1", Play.Flags ());
		Assert.NotNull (Object.FindObjectOfType<s4_Drag1> ());

		// Retrying on the right spot still works and clears the flag.
		Assert.Contains ("sound renchsound played", Play.Then ("drag rench 0.6 -0.3"));
		Play.At ("rench", 0.6f, -0.3f);
		Assert.Equal ("flags:", Play.Flags ());
	}

	[Fact]
	public void ADropOnTheSamePartsLaterStageIsAway () {
		// The spot at -0.03 belongs to the second turn, so a drop there during the first turn
		// counts as away.
		Play.Level (7, "tap handle1 handle", "wait 0.6", "tap gol1 gol1", "wait 1.2", "drag rench -1.35 -0.03");
		Play.At ("rench", -2.5645f, -2.5355f);
		Assert.Equal ("flags: p1", Play.Flags ());
	}

	[Fact]
	public void OnlyThePlacingOfTheLastOfTheFourNutsBringsTheWrench () {
		Play.Level (6);
		// Calling step23 directly skips the earlier steps of level 6.
		Object.FindObjectOfType<scene6> ().step23 ();
		Play.Then ("drag nut1 -3.8661 -0.9482", "drag nut2 -3.4488 -0.9482", "drag nut3 -3.8661 -1.2354", "wait 1.2");
		Assert.Equal ("flags: p9", Play.Flags ());

		// Only the fourth nut logs "Rench 5 drag" and moves the flag from p9 to p10.
		Assert.Contains ("Rench 5 drag", Play.Then ("drag nut4 -3.4487 -1.2354", "wait 1.2"));
		Assert.Equal ("flags: p10", Play.Flags ());
	}
}
