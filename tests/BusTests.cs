/*
 * Runs levels 1 and 2 through the console player and checks bus, man, next and race positions, the
 * true flags and the printed lines. Each hold presses race, runs the given seconds, then sends
 * raceUp.
 */
using UnityEngine;
using Xunit;

// Levels 1 and 2, the bus ride there and back: J4 and J5.
public class BusTests {

	[Fact]
	public void J4_RaceDrivesTheBusStopToStopAndALetGoHaltsItThenNextLoadsLevel2 () {
		// After a one-second hold, a further second must leave the bus where the hold ended, so
		// the let-go halted it.
		string output = Play.Level (1, "hold race race raceUp 1");
		Assert.Contains ("ads: interstitial shown", output);
		Vector3 halted = GameObject.Find ("bus").transform.position;
		Play.Then ("wait 1");
		Play.At ("bus", halted.x, halted.y);
		Assert.Equal (1f, GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color.a);
		Assert.Equal ("flags: pos1", Play.Flags ());

		Play.Then ("hold race race raceUp 4");
		Play.At ("bus", -5.35f, -0.41f);
		Assert.Equal ("flags: pos2", Play.Flags ());

		Play.Then ("hold race race raceUp 4");
		Play.At ("bus", 3.34f, -0.41f);
		Play.At ("tk2dCamera", 3.34f, 0f);
		// The parent is compared by reference: at the third stop the man rides on the bus.
		Assert.Same (GameObject.Find ("bus").transform, GameObject.Find ("man").transform.parent);
		Assert.Equal ("flags: pos3", Play.Flags ());

		output = Play.Then ("hold race race raceUp 4", "wait 1.5");
		Play.At ("bus", 12.56f, -0.41f);
		Play.At ("man", 12.9876f, 0.2858f);
		// The sound line must come directly before the particles line.
		Assert.Contains ("sound goodsound played\nparticles center played", output);
		Assert.False (Play.On ("race"));
		Assert.Equal (0f, GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color.a);
		Play.At ("next", 8.55f, -1.15f);
		Play.At ("race", 11.56f, -1.12f);
		Assert.Equal ("flags: pos4", Play.Flags ());

		Play.Then ("tap next play");
		Assert.Equal ("flags:", Play.Flags ());
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void J5_Level2LetsThePassengerOffAtStop2ThenNextLoadsLevel3 () {
		Play.Level (2);
		// Level loads fresh objects and flags, so the man is put on the bus here, as J4 left him;
		// the parent setter keeps his world position.
		GameObject.Find ("man").transform.parent = GameObject.Find ("bus").transform;
		string output = Play.Then ("hold race race raceUp 4", "hold race race raceUp 4");
		Assert.Contains ("ads: interstitial initialised", output);
		Assert.Null (GameObject.Find ("man").transform.parent);
		Assert.Equal ("flags: pos3", Play.Flags ());

		output = Play.Then ("hold race race raceUp 4", "wait 1.5");
		Play.At ("bus", 12.56f, -0.41f);
		Play.At ("man", 5.95f, 0.2858f);
		Assert.Contains ("sound wellsound played\nparticles center played", output);
		Play.At ("next", 8.6f, -1.12f);
		Play.At ("race", 11.56f, -1.12f);

		Play.Then ("tap next play");
		Assert.Equal ("flags:", Play.Flags ());
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void CloudsCarsAndTheirWheelsKeepCrossing () {
		Play.Level (1, "wait 4");
		float turned = GameObject.Find ("c1t1").transform.eulerAngles.z;
		// A negative z means the wheel has turned; the range allows anything short of three full
		// turns.
		Assert.InRange (turned, -1079f, -1f);
		Play.Then ("wait 0.5");
		Assert.NotEqual (turned, GameObject.Find ("c1t1").transform.eulerAngles.z);
		Play.Then ("wait 10");
		Assert.InRange (GameObject.Find ("cloud1").transform.position.x, -12.37f, -9f);
	}
}
