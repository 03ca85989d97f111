/*
 * Runs a fixed chain of tweened moves, drag stages and effects for one scene, starting from Start.
 * Each step hands off to the next through an iTween "oncomplete" callback named on this object or
 * a timed Invoke. The chain stops after step2, step8, step10 and step12, which attach s4_Drag1 and
 * set a GameManager flag. It continues only when step3, step9, step11 or step13 is called, since
 * nothing here calls them, and it ends in next.
 */
using UnityEngine;
public class scene4 : MonoBehaviour {

void Start () {
		step1();
	}
	
public void step1(){
		// iTween looks up "oncomplete" by method name on the oncompletetarget object, so renaming
		// step2 silently breaks the chain.
		iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -0.6965f, "y", -2.2868f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step2","oncompletetarget", gameObject));
}
	public void step2(){
		Debug.Log ("Rench  drag");
		// Dragging is enabled only after the rench arrives; GameObject.Find returns null for a
		// missing or inactive object, and AddComponent on that would throw.
		GameObject.Find ("rench").AddComponent <s4_Drag1>();
		GameManager.Instance.p1 = true;
	}

	public void step3(){
	// The pingpong rotation keeps looping until step5 pauses the rench's tweens; Invoke also
	// matches step4 by name and runs it 3 seconds later.
	iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("renchsound").GetComponent<AudioSource>().Play();
		Invoke ("step4", 3f);
	}
	
	public void step4(){
		GameObject.Find ("renchsound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", 8.635f, "y", -0.282f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step5","oncompletetarget", gameObject));
	}
	
	public void step5(){
		iTween.MoveTo (GameObject.Find ("nut"), iTween.Hash ("x", -8f, "y", -0.3694f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step6","oncompletetarget", gameObject));
		
		// Pausing stops the rotation loop from step3 so the rench holds still while the nut and
		// gols move; step13 resumes it.
		iTween.Pause (GameObject.Find ("rench"));
	}
	
	public void step6(){
		iTween.MoveTo (GameObject.Find ("gol1"), iTween.Hash ("x", 8.2732f, "y", -0.2732f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step7","oncompletetarget", gameObject));
	}
	
	public void step7(){
		iTween.MoveTo (GameObject.Find ("gol2"), iTween.Hash ("x", -2.97f, "y", -1.28f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step8","oncompletetarget", gameObject));
		// The scale pulse to 1.1 and back repeats indefinitely alongside the move.
		iTween.ScaleTo (GameObject.Find ("gol2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}
	
	public void step8(){
		Debug.Log ("gol 2  drag");
		GameObject.Find ("gol2").AddComponent <s4_Drag1>();
		GameManager.Instance.p2 = true;
	}
	
	public void step9(){
		iTween.MoveTo (GameObject.Find ("nut"), iTween.Hash ("x", -2.88f, "y", -1.62f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step10","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("nut"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}
	
	public void step10(){
		Debug.Log ("Nut  drag");
		GameObject.Find ("nut").AddComponent <s4_Drag1>();
		GameManager.Instance.p3 = true;
	}
	
	public void step11(){
		iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", -0.6965f, "y", -2.2868f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step12","oncompletetarget", gameObject));
	}
	public void step12(){
		Debug.Log ("rench  drag");
		GameObject.Find ("rench").AddComponent <s4_Drag1>();
		GameManager.Instance.p4 = true;
	}

	public void step13(){
		// Resume undoes the pause from step5 before a fresh rotation loop and sound start,
		// repeating the pattern of step3.
		iTween.Resume (GameObject.Find ("rench"));
				iTween.RotateTo (GameObject.Find ("rench"), iTween.Hash ("z", -25f, "speed", 50f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Play ();
				Invoke ("step14", 3f);
		}

		public void step14 ()
		{
				GameObject.Find ("renchsound").GetComponent<AudioSource> ().Stop ();
				iTween.MoveTo (GameObject.Find ("rench"), iTween.Hash ("x", 8.635f, "y", -0.282f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step15", "oncompletetarget", gameObject));
		}
	
	public void step15(){
	
		next ();
		
	}
	
	/// <summary>
	/// Final stage: plays the effects, then bounces the next object into place with a looping scale
	/// pulse.
	/// </summary>
	public void next(){
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.2144f, "y", -1.15f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));	
	}
	
	void  particles (){
		GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
		GameObject.Find("pr1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr4").GetComponent<ParticleSystem>().Play();
	}
	
	void play(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 5.
		Application.LoadLevel(5);
	}
	
	void Update () {
		// Set every frame, so landscape-left is reapplied even if the orientation changes
		// elsewhere.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

}
