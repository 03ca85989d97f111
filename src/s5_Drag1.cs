using UnityEngine;

/// <summary>
/// scene5's parts: the two door pipes, the floor pipe, the pot (twice) and the tile. Dropped on the
/// live stage's point, the part stays and the scene's next step runs.
/// </summary>
public class s5_Drag1 : Drag1 {

	void OnMouseUp () {
		GameManager game = GameManager.Instance;
		scene5 scene = FindObjectOfType<scene5> ();
		if (Drop (ref game.p1, "dpipe", 1.6f, -0.9f))
			scene.step5 ();
		else if (Drop (ref game.p2, "dpipe2", 1.6f, -0.4f))
			scene.step7 ();
		else if (Drop (ref game.p5, "fpipe", -1.2f, -1.6f))
			scene.step10 ();
		else if (Drop (ref game.p3, "kandi", -3.32f, -1.8f))
			scene.step12 ();
		else if (Drop (ref game.p4, "kandi", -3.32f, -1.8f))
			scene.step14 ();
		else if (Drop (ref game.p6, "tile1", -1.2f, -1.6f))
			scene.step20 ();
		else
			Back ();
	}
}
