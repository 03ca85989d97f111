/*
 * Runs one scripted repair sequence through callbacks. Button handlers and public steps move, spin
 * and pulse named scene objects with iTween, and each tween's oncomplete or a 3-second Invoke
 * calls the next step. The handle press unlocks gol1, gol1 starts the wrench stages, and step13
 * unlocks gol2, which leads to the three pipes. Where the player must act, a step attaches
 * s7_Drag1 and sets one of p1 to p6 on the shared GameManager, and the chain waits for another
 * component to call the next public step. Objects are looked up by name every time, so each must
 * exist and be active.
 */
using UnityEngine;

public class scene7 : MonoBehaviour {
		// Use this for initialization
		void Start () {
				// Only gol1 and gol2 are locked here: step1 unlocks gol1 after the handle turns,
				// and step13 unlocks gol2. dropsound starts now and is stopped in step10.
				GameObject.Find ("gol1").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("gol2").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
		}

		public void gol1 ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				// Disabling the button prevents a repeat press from restarting the spin and the
				// wrench stage.
				GameObject.Find ("gol1").GetComponent<tk2dButton> ().enabled = false;
		
				// This spin has no callback. step2 is called directly below, so the wrench moves
				// in while gol1 is still turning.
				iTween.RotateTo (GameObject.Find ("gol1"), iTween.Hash ("z", -560f, "speed", 200f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));

		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("an2").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("an2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);

				step2 ();
		}


		public void gol2 ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("gol2").GetComponent<tk2dButton> ().enabled = false;
		
				iTween.RotateTo (GameObject.Find ("gol2"), iTween.Hash ("z", -560f, "speed", 200f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));

		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		// an1 and an3 are both stopped and hidden by alpha, the same way gol1 hides an2.
		GameObject.Find ("an1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("an1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);

		GameObject.Find ("an3").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find ("an3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);

				// Calls step14 directly to bring in pipe1, so the pipe stage begins as soon as
				// gol2 is pressed.
				step14 ();
		}

		public void handle ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("handle1").GetComponent<tk2dButton> ().enabled = false;
		
				// step1 runs only when handle1 reaches 90 degrees, so gol1 stays locked until the
				// turn finishes.
				iTween.RotateTo (GameObject.Find ("handle1"), iTween.Hash ("z", 90f, "speed", 200f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));

		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}



		public void step1 ()
		{
		
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

				GameObject.Find ("gol1").GetComponent<tk2dButton> ().enabled = true;
		}
		public void step2 ()
		{
		
				// The wrench moves to its working point (-2.5645, -2.5355), and step3 makes it
				// draggable on arrival.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.5645f, "y", -2.5355f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step3", "oncompletetarget", gameObject));
		}

		public void step3 ()
		{
				Debug.Log ("Rench 1 drag");

				GameObject.Find ("rench").AddComponent<s7_Drag1> ();

				// Set on the shared GameManager and never cleared in this class.
				GameManager.Instance.p1 = true;
		}

		public void step4 ()
		{
		
				// Entered from outside this class. The wrench turns in a ping-pong loop for 3
				// seconds before step5 pauses it.
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step5", 3f);
		
		}
		public void step5 ()
		{
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				// Returns the wrench to the step2 point. step6 then moves nut1 to x -8.69 and
				// step7 moves gol to the same x, before step8 makes the wrench draggable again.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -2.5645f, "y", -2.5355f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step6", "oncompletetarget", gameObject));
		}
		public void step6 ()
		{
				iTween.MoveTo (GameObject.Find ("nut1"), iTween.Hash ("x", -8.69f, "y", -0.95f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step7", "oncompletetarget", gameObject));
		}

		public void step7 ()
		{
				iTween.MoveTo (GameObject.Find ("gol"), iTween.Hash ("x", -8.69f, "y", -0.03f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step8", "oncompletetarget", gameObject));
		}
		public void step8 ()
		{
				Debug.Log ("Rench 2 drag");

				GameObject.Find ("rench").AddComponent<s7_Drag1> ();

				GameManager.Instance.p2 = true;
		}

		public void step9 ()
		{
		
				// Resume releases the turn paused in step5 before a new ping-pong turn is started.
				iTween.Resume (GameObject.Find ("rench"));

				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();

				Invoke ("step10", 3f);
		
		}
		public void step10 ()
		{
				iTween.Pause (GameObject.Find ("rench"));

				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();

				// Stops both ddr particle systems and the dropsound started in Start, so those
				// effects end after the second wrench turn.
				GameObject.Find ("ddr1").GetComponent<ParticleSystem> ().Stop ();

				GameObject.Find ("ddr2").GetComponent<ParticleSystem> ().Stop ();

				GameObject.Find ("dropsound").GetComponent<AudioSource> ().Stop ();
				
				// x -8.287 sends the wrench away. step11 then brings gol2 to the point the wrench
				// used.
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -8.287f, "y", -2.25f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step11", "oncompletetarget", gameObject));
		}
		public void step11 ()
		{
				iTween.MoveTo (GameObject.Find ("gol2"), iTween.Hash ("x", -2.5645f, "y", -2.5355f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step12", "oncompletetarget", gameObject));
		}

		public void step12 ()
		{
			Debug.Log ("Gol 2 drag");

				GameObject.Find ("gol2").AddComponent<s7_Drag1> ();

				GameManager.Instance.p3 = true;
		}

		public void step13 ()
		{
				// Entered from outside this class. It shows Arrow3 and unlocks the gol2 button
				// that Start disabled.
				GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

				GameObject.Find ("gol2").GetComponent<tk2dButton> ().enabled = true;
		}

		public void step14 ()
		{
		
				// Each pipe moves to the same point (-0.2, -2.6) and pulses until dragged. step16
				// and step18 are not called in this class, so each later pipe waits for an outside
				// call.
				iTween.MoveTo (GameObject.Find ("pipe1"), iTween.Hash ("x", -0.2f, "y", -2.6f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step15", "oncompletetarget", gameObject));
		
				iTween.ScaleTo (GameObject.Find ("pipe1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

		public void step15 ()
		{
		
				Debug.Log ("pipe 1 drag");

				GameObject.Find ("pipe1").AddComponent<s7_Drag1> ();

				GameManager.Instance.p4 = true;
		}

		public void step16 ()
		{
		
				iTween.MoveTo (GameObject.Find ("pipe2"), iTween.Hash ("x", -0.2f, "y", -2.6f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step17", "oncompletetarget", gameObject));
		
				iTween.ScaleTo (GameObject.Find ("pipe2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

		public void step17 ()
		{
		
				Debug.Log ("pipe 2 drag");

				GameObject.Find ("pipe2").AddComponent<s7_Drag1> ();

				GameManager.Instance.p5 = true;
		}

		public void step18 ()
		{
		
				iTween.MoveTo (GameObject.Find ("pipe3"), iTween.Hash ("x", -0.2f, "y", -2.6f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step19", "oncompletetarget", gameObject));
		
				iTween.ScaleTo (GameObject.Find ("pipe3"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

		public void step19 ()
		{
		
				Debug.Log ("pipe 3 drag");

				GameObject.Find ("pipe3").AddComponent<s7_Drag1> ();

				GameManager.Instance.p6 = true;
		}

		public void step20 ()
		{
		
		
				// Only forwards to next, which ends the sequence.
				next ();
		}


		public void next ()
		{
				particles ();
		
				// The next button slides in and pulses. No callback follows, so the chain stops
				// here.
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.85f, "y", -2.48f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));

				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
		}

		private void particles ()
		{
				GameObject.Find ("yeee").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();
		
				GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();
		
				GameObject.Find ("pr3").GetComponent<ParticleSystem> ().Play ();
		
				GameObject.Find ("pr4").GetComponent<ParticleSystem> ().Play ();
		}
		void play ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

				// Loads the scene at build index 8 in the build settings.
				Application.LoadLevel (8);
		}

		// Update is called once per frame
		void Update ()
		{
		
				// Set every frame to keep the scene in landscape-left.
				Screen.orientation = ScreenOrientation.LandscapeLeft;

		}
}
