using UnityEngine;

/// <summary>
/// scene7's parts: the wrench onto the nut and then the ring, the new ring, and the three pipes.
/// Dropped on the live stage's point, the part stays and the scene's next step runs.
/// </summary>
public class s7_Drag1 : Drag1 {

	void OnMouseUp () {
		GameManager game = GameManager.Instance;
		scene7 scene = FindObjectOfType<scene7> ();
		if (Drop (ref game.p1, "rench", -1.35f, -0.95f))
			scene.step4 ();
		else if (Drop (ref game.p2, "rench", -1.35f, -0.03f))
			scene.step9 ();
		else if (Drop (ref game.p3, "gol2", -1.35f, -0.03f))
			scene.step13 ();
		else if (Drop (ref game.p4, "pipe1", 1.2f, -1.3f))
			scene.step16 ();
		else if (Drop (ref game.p5, "pipe2", 2.2f, -1.3f))
			scene.step18 ();
		else if (Drop (ref game.p6, "pipe3", 3.2f, -1.3f))
			scene.step20 ();
		else
			Back ();
	}
}
