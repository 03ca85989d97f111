using UnityEngine;

/// <summary>
/// scene4's parts: the wrench, the new ring, the nut and the wrench again, each onto the fitting.
/// Dropped on the live stage's point, the part stays and the scene's next step runs.
/// </summary>
public class s4_Drag1 : Drag1 {

	void OnMouseUp () {
		GameManager game = GameManager.Instance;
		scene4 scene = FindObjectOfType<scene4> ();
		if (Drop (ref game.p1, "rench", 0.6f, -0.3f))
			scene.step3 ();
		else if (Drop (ref game.p2, "gol2", 0.6f, -0.3f))
			scene.step9 ();
		else if (Drop (ref game.p3, "nut", 0.6f, -0.3f))
			scene.step11 ();
		else if (Drop (ref game.p4, "rench", 0.6f, -0.3f))
			scene.step13 ();
		else
			Back ();
	}
}
