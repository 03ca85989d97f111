using UnityEngine;

/// <summary>
/// scene3's parts: the basin pipes, the pot (four times), the basin piece, the tub taps, the commode
/// piece and pipes. Dropped on the live stage's point, the part stays and the scene's next step runs.
/// </summary>
public class s3_Drag1 : Drag1 {

	void OnMouseUp () {
		GameManager game = GameManager.Instance;
		scene3 scene = FindObjectOfType<scene3> ();
		if (Drop (ref game.p1, "bpipes", -3.2f, -0.9f))
			scene.step3 ();
		else if (Drop (ref game.p2, "bdowns", -3.2f, -1.45f))
			scene.step5 ();
		else if (Drop (ref game.p3, "kandi", -2.1f, -1.9f))
			scene.step7 ();
		else if (Drop (ref game.p4, "kandi", -2.1f, -1.9f))
			scene.step9 ();
		else if (Drop (ref game.p11, "bpiece", -3.2f, -0.35f))
			scene.step99 ();
		else if (Drop (ref game.p5, "ttotis", 1.2f, -0.2f))
			scene.step11 ();
		else if (Drop (ref game.p6, "kandi", 2.18f, -1.9f))
			scene.step13 ();
		else if (Drop (ref game.p7, "kandi", 2.18f, -1.9f))
			scene.step15 ();
		else if (Drop (ref game.p8, "cpiece", 4.6f, -0.9f))
			scene.step17 ();
		else if (Drop (ref game.p9, "pipes", 4.6f, -1.5f))
			scene.step19 ();
		else
			Back ();
	}
}
