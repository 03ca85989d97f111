/*
 * Starts fresh runs from level 0 and checks the menu's timing, buttons and popup through console
 * commands, and how the player treats taps on disabled buttons and unparsable lines.
 */
using UnityEngine;
using Xunit;

// Level 0, mainmenu: J1 to J3, and the player's taps and commands.
public class MenuTests {

	[Fact]
	public void J1_IntroLocksPlayAndRateUntilTheBusArrivesThenPlayLoadsLevel1 () {
		// Three seconds in, the intro is still running and both buttons are off.
		string output = Play.Start ("wait 3");
		Assert.Contains ("sound bgsound played", output);
		Play.At ("man", 2.624f, -0.8197f);
		Play.At ("text", -2.255f, 1.2f);
		Assert.False (Play.On ("play"));
		Assert.False (Play.On ("rate"));

		Play.Then ("wait 3");
		Play.At ("bus", -1.826f, -1.3325f);
		Assert.True (Play.On ("play"));
		Assert.True (Play.On ("rate"));
		Assert.NotEqual (1f, GameObject.Find ("play").transform.localScale.x);

		Assert.Contains ("sound click played", Play.Then ("tap play play"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void J2_RateAsksTheAdsForTheRatingPage () {
		string output = Play.Start ("wait 6", "tap rate rate");
		Assert.Contains ("sound click played\nads: rating page asked for", output);
	}

	[Fact]
	public void J3_EscapeBringsThePopupNoSendsItAwayYesQuits () {
		Play.Start ("wait 6");
		// Find makes pop at the origin, so it is moved to x 9 first, letting the test tell the
		// shown popup from the hidden one.
		GameObject.Find ("pop").transform.position = new Vector3 (9f, 0f, 0f);

		Play.Then ("key Escape", "wait 2");
		Play.At ("pop", 0f, 0f);
		Assert.False (Play.On ("play"));
		Assert.False (Play.On ("rate"));

		Play.Then ("tap no no", "wait 2");
		Play.At ("pop", 9f, 0f);
		Assert.True (Play.On ("play"));
		Assert.True (Play.On ("rate"));

		Assert.Contains ("the game quits", Play.Then ("key Escape", "tap yes yes"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void ATapOnADisabledButtonSendsNothing () {
		// At three seconds play is still off, so the tap is dropped; the extra 0.1 s gives any
		// late reaction frames to appear.
		string output = Play.Start ("wait 3", "tap play play", "wait 0.1");
		Assert.DoesNotContain ("click", output);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void AMistypedCommandIsSaidAndTheRunGoesOn () {
		// An unknown word and an unparsable number are reported; the blank line and the # line are
		// skipped silently.
		string output = Play.Start ("jump play", "wait x", "", "# a comment", "wait 6", "tap play play");
		Assert.Contains ("not understood: jump play\nnot understood: wait x\n", output);
		Assert.DoesNotContain ("comment", output);
		Assert.Equal (1, Application.loadedLevel);
	}
}
