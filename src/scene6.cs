/*
 * Runs one scripted repair sequence as a chain of animations and callbacks. Button handlers and
 * the Update poll start each stage, and each step moves, spins or pulses a scene object found by
 * name with iTween. The next step runs either as that tween's oncomplete callback or through a
 * delayed Invoke, so steps run in order only through those links. Where the player must act, a
 * step attaches an s6_Drag1 component and sets a flag from p1 to p11 on the shared GameManager.
 * The chain then stops until some other component calls the next public step. Every lookup uses
 * GameObject.Find, so each named object must exist and be active whenever it is used.
 */
using UnityEngine;

public class scene6 : MonoBehaviour {
		// Use this for initialization
		void Start () {
				// Both buttons start locked. step21 unlocks garari after the nuts and mf are
				// moved, and step22 unlocks h1 only once garari has finished moving, which fixes
				// the order garari then h1.
				GameObject.Find ("garari").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("h1").GetComponent<tk2dButton> ().enabled = false;
		}

		public void pipe1 ()
		{
				// t1 marks the first pipe as done. Update waits for both t1 and t2, so pipe1 and
				// pipe3 can be pressed in either order.
				GameManager.Instance.t1 = true;

				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Disabling the button stops a second press from replaying the sounds, particles and
		// tween.
		GameObject.Find ("pipe1").GetComponent<tk2dButton>().enabled = false;

				// With speed instead of time, iTween works out the duration from the angle left to
				// turn.
				iTween.RotateTo (GameObject.Find ("pipe1"), iTween.Hash ("z", 0f, "speed", 200f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		
				// Alpha 0 hides the hint arrow without deactivating it, so GameObject.Find can
				// still reach it later.
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);		

				GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("prtt").GetComponent<ParticleSystem> ().Play ();
		}

		public void pipe3 ()
		{
				GameManager.Instance.t2 = true;

				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pipe3").GetComponent<tk2dButton>().enabled = false;

				// Same as pipe1 but for the second pipe, which turns to 33 degrees and sets t2.
				iTween.RotateTo (GameObject.Find ("pipe3"), iTween.Hash ("z", 33f, "speed", 200f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));

		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

				GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("prtt2").GetComponent<ParticleSystem> ().Play ();
		}

		public void garari ()
		{    
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("garari").GetComponent<tk2dButton> ().enabled = false;
		
				// When this move ends, iTween calls step22 on this object to unlock the handle.
				// Until then h1 stays disabled.
				iTween.MoveTo (GameObject.Find ("garari"), iTween.Hash ("x", -8f, "y", -1.178f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "step22", "oncompletetarget", gameObject));
			
		// Arrow3 is hidden by alpha rather than deactivated because step21 found it by name to
		// show it, and it must stay findable.
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}

		public void handle1 ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("h1").GetComponent<tk2dButton> ().enabled = false;
		
				GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);	

				// h1 becomes fully transparent and h2 fully opaque, so the h2 sprite takes h1's
				// place on screen.
				GameObject.Find ("h1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

				GameObject.Find ("h2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

				// The pingPong loop keeps scaling mf back and forth toward 1.1 until something
				// else stops it, marking it as the next object to drag.
				iTween.ScaleTo (GameObject.Find ("mf"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		
				GameObject.Find ("an1").GetComponent<tk2dSpriteAnimator> ().Play ();

				GameObject.Find ("motorsound").GetComponent<AudioSource> ().Play ();

				// Called directly rather than as a tween callback, so mf becomes draggable in the
				// same frame as the press.
				step61 ();

		}

		public void step1 ()
		{
				// Runs 1.5 seconds after Update sees both pipes done. step2 fires when this move
				// ends, while the looping scale below starts at once and keeps pulsing ps after it
				// lands.
				iTween.MoveTo (GameObject.Find ("ps"), iTween.Hash ("x", 2.15f, "y", -2.3f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "step2", "oncompletetarget", gameObject));
				
				iTween.ScaleTo (GameObject.Find ("ps"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

		public void step2 ()
		{
				Debug.Log ("Pipe saii drag");


				// Adding the drag component only now keeps ps from being draggable before it has
				// arrived.
				GameObject.Find ("ps").AddComponent<s6_Drag1> ();
				// The flag is set on the shared GameManager and is never cleared in this class.
				GameManager.Instance.p1 = true;
		}

		public void step3 ()
		{

				// No method in this class calls step3, so this stage starts from another
				// component. The wrench moves to its working point (-2.7287, -2.25), and step4
				// runs when it arrives.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "step4", "oncompletetarget", gameObject));
		}
		public void step4 ()
		{
				Debug.Log ("Rench 1 drag");

				GameObject.Find ("rench").AddComponent<s6_Drag1> ();

				GameManager.Instance.p2 = true;
		}

		public void step5 ()
		{
		
				// Starts an endless ping-pong turn toward -25 degrees with its sound. After 3
				// seconds step6 pauses the turn instead of stopping it, so step9, step13 and
				// step17 can Resume the same loop.
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step6", 3f);
		
		}
		public void step6 ()
		{
				// Pause holds every iTween on the wrench, including the looping turn, before the
				// new MoveTo below starts.
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				// Returns the wrench to the step3 point, then step7 moves nut1 out. The same turn,
				// return and nut cycle repeats for nut2 (step9 to step12), nut3 (step13 to step16)
				// and nut4 (step17 to step19).
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step7", "oncompletetarget", gameObject));
		}
		public void step7 ()
		{
				iTween.MoveTo (GameObject.Find ("nut1"), iTween.Hash ("x", -3.69f, "y", -2.63f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step8", "oncompletetarget", gameObject));
		}

		public void step8 ()
		{
				Debug.Log ("Rench 2 drag");

				GameObject.Find ("rench").AddComponent<s6_Drag1> ();

				GameManager.Instance.p3 = true;
		}

		public void step9 ()
		{

				// Resume restarts the turn paused in step6 rather than creating a second loop.
				iTween.Resume (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();
		
				Invoke ("step10", 3f);

		}
		public void step10 ()
		{
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step11", "oncompletetarget", gameObject));
		}
		public void step11 ()
		{
				iTween.MoveTo (GameObject.Find ("nut2"), iTween.Hash ("x", -3.92f, "y", -2.14f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step12", "oncompletetarget", gameObject));
		}

		public void step12 ()
		{
				Debug.Log ("Rench 3 drag");

				GameObject.Find ("rench").AddComponent<s6_Drag1> ();

				GameManager.Instance.p4 = true;
		}

		public void step13 ()
		{
		
				iTween.Resume (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();
		
				Invoke ("step14", 3f);
		}
		public void step14 ()
		{
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step15", "oncompletetarget", gameObject));
		}
		public void step15 ()
		{
				iTween.MoveTo (GameObject.Find ("nut3"), iTween.Hash ("x", -4.25f, "y", -2.83f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step16", "oncompletetarget", gameObject));
		}
		public void step16 ()
		{
				Debug.Log ("Rench 4 drag");

				GameObject.Find ("rench").AddComponent<s6_Drag1> ();

				GameManager.Instance.p5 = true;
		}

		public void step17 ()
		{
		
				iTween.Resume (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();
		
				Invoke ("step18", 3f);
		}
		public void step18 ()
		{
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				// x -8.7287 is 6 units left of the -2.7287 point used by the earlier returns, so
				// after the fourth nut the wrench moves away instead of back.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -8.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step19", "oncompletetarget", gameObject));
		}
		public void step19 ()
		{
				iTween.MoveTo (GameObject.Find ("nut4"), iTween.Hash ("x", -4.18f, "y", -2.58f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step20", "oncompletetarget", gameObject));
		}

		public void step20 ()
		{

				// With all four nuts moved, mf slides over and step21 unlocks garari.
				iTween.MoveTo (GameObject.Find ("mf"), iTween.Hash ("x", -2.2f, "y", -2.21f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step21", "oncompletetarget", gameObject));
		
		
		}

		public void step21 ()
		{

				// Re-enables the button locked in Start and shows Arrow3 again. garari is now the
				// input this chain waits for.
				GameObject.Find ("garari").GetComponent<tk2dButton> ().enabled = true;

				iTween.ScaleTo (GameObject.Find ("garari"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}


		public void step22 ()
		{
				// Same unlocking pattern as step21, applied to the handle button and Arrow4.
				GameObject.Find ("h1").GetComponent<tk2dButton> ().enabled = true;

				iTween.ScaleTo (GameObject.Find ("h1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

		GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}

		public void step61 ()
		{
				// Called only from handle1. It pulses nut1, makes mf draggable and raises p11.
				iTween.ScaleTo (GameObject.Find ("nut1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));


				Debug.Log ("motor front   drag");

				GameObject.Find ("mf").AddComponent<s6_Drag1> ();

				GameManager.Instance.p11 = true;
		}

		public void step23 ()
		{
		
		
				// Entered from outside this class. All four nuts pulse at 1.5 and become draggable
				// together, with p6 to p9 set at once, so they can be moved in any order.
				iTween.ScaleTo (GameObject.Find ("nut1"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("nut2"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("nut3"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("nut4"), iTween.Hash ("x", 1.5f, "y", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));


				Debug.Log ("nut 1 2 3 4  drag");

				GameObject.Find ("nut1").AddComponent<s6_Drag1> ();
				GameObject.Find ("nut2").AddComponent<s6_Drag1> ();

				GameObject.Find ("nut3").AddComponent<s6_Drag1> ();
				GameObject.Find ("nut4").AddComponent<s6_Drag1> ();


				GameManager.Instance.p6 = true;
				GameManager.Instance.p7 = true;
				GameManager.Instance.p8 = true;
				GameManager.Instance.p9 = true;
		}


		public void step24 ()
		{
				// Another externally started stage: the wrench returns to its working point and
				// step25 makes it draggable, setting p10.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.7287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "step25", "oncompletetarget", gameObject));
		}

		public void step25 ()
		{
				Debug.Log ("Rench 5 drag");

				GameObject.Find ("rench").AddComponent<s6_Drag1> ();

				GameManager.Instance.p10 = true;
		}

		public void step26 ()
		{
		
				// Resume releases the turn still paused since step18, then RotateTo starts a
				// ping-pong turn again, with step27 following after 3 seconds.
				iTween.Resume (GameObject.Find ("rench"));

		
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step27", 3f);
		
		}
		public void step27 ()
		{
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				// Each 0.2 second linear hop moves the wrench to the next spot: (-3.4488,
				// -0.9482), then (-3.8661, -1.2354), then (-3.4487, -1.2354). Counting step26, it
				// turns four times for 3 seconds each.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -3.4488f, "y", -0.9482f, "time", 0.2f, "easeType", iTween.EaseType.linear, "oncomplete", "step28", "oncompletetarget", gameObject));
		}

		public void step28 ()
		{
		
		
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step29", 3f);
		
		}
		public void step29 ()
		{
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();


				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -3.8661f, "y", -1.2354f, "time", 0.2f, "easeType", iTween.EaseType.linear, "oncomplete", "step30", "oncompletetarget", gameObject));
		}

		public void step30 ()
		{
		
		
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step31", 3f);
		
		}
		public void step31 ()
		{
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();


				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -3.4487f, "y", -1.2354f, "time", 0.2f, "easeType", iTween.EaseType.linear, "oncomplete", "step32", "oncompletetarget", gameObject));
		}

		public void step32 ()
		{
		
		
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step33", 3f);
		
		}
		public void step33 ()
		{
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();


				// After the last turn the wrench leaves to x -8.7287, and step34 finishes the
				// scene through next.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -8.7287f, "y", -1.2405f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step34", "oncompletetarget", gameObject));
		}

		public void step34 ()
		{
		
		
				next ();
		}


		public void next ()
		{
				// Plays the success sound and four particle systems, then brings in and pulses the
				// next button. No further step is named, so the chain ends here.
				particles ();
		
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.6244f, "y", -2.287f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	
		
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}
	
	private void particles ()
	{
		GameObject.Find ("nicesound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("pr3").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("pr4").GetComponent<ParticleSystem> ().Play ();
	}
		void play ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				// Loads the scene at build index 7 in the build settings.
				Application.LoadLevel (7);
		}
	void Update ()
	{
		// Set every frame, so the scene stays landscape-left even if the orientation is changed
		// elsewhere.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		if (GameManager.Instance.t1 && GameManager.Instance.t2) {
						
						// Clearing both flags makes this branch run once. Without it, step1 would
						// be scheduled again on every frame.
						GameManager.Instance.t1 = false;
						
						GameManager.Instance.t2 = false;

						GameObject.Find ("an2").GetComponent<tk2dSpriteAnimator> ().Stop ();

						GameObject.Find ("an2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

						Invoke ("step1", 1.5f);
				}
				
			

	}
}
