using UnityEngine;

/// <summary>
/// scene6's parts: the pipe piece, the wrench onto each of the four nuts, the motor front, the four
/// nuts (live together) and the wrench again. Dropped on the live stage's point, the part stays and
/// the scene's next step runs; the drop that places the last of the four nuts runs step24.
/// </summary>
public class s6_Drag1 : Drag1 {

	void OnMouseUp () {
		GameManager game = GameManager.Instance;
		scene6 scene = FindObjectOfType<scene6> ();
		if (Drop (ref game.p1, "ps", 1.2f, -0.75f))
			scene.step3 ();
		else if (Drop (ref game.p2, "rench", -3.8661f, -0.9482f))
			scene.step5 ();
		else if (Drop (ref game.p3, "rench", -3.4488f, -0.9482f))
			scene.step9 ();
		else if (Drop (ref game.p4, "rench", -3.8661f, -1.2354f))
			scene.step13 ();
		else if (Drop (ref game.p5, "rench", -3.4487f, -1.2354f))
			scene.step17 ();
		else if (Drop (ref game.p11, "mf", -3.66f, -1.09f))
			scene.step23 ();
		else if (Drop (ref game.p6, "nut1", -3.8661f, -0.9482f) || Drop (ref game.p7, "nut2", -3.4488f, -0.9482f) || Drop (ref game.p8, "nut3", -3.8661f, -1.2354f) || Drop (ref game.p9, "nut4", -3.4487f, -1.2354f)) {
			if (!game.p6 && !game.p7 && !game.p8 && !game.p9)
				scene.step24 ();
		}
		else if (Drop (ref game.p10, "rench", -3.8661f, -0.9482f))
			scene.step26 ();
		else
			Back ();
	}
}
