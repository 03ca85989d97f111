/*
 * Drives a scene where taps and drag stages unlock each other in order, using tk2dButton
 * components that start disabled and are enabled one stage at a time. Tapping dl and dr sets two
 * GameManager flags; Update waits for both, clears them and schedules step3, and the ol and or
 * taps do the same with two other flags for step8. step8 unlocks toti, toti unlocks tile2, and the
 * remaining steps chain through iTween oncomplete callbacks and timed Invokes by method name. Drag
 * stages attach s5_Drag1 and set flags p1 to p6, and the chain ends in next.
 */
using UnityEngine;
public class scene5 : MonoBehaviour {

	void Start () {

		// These buttons stay off until step7 (ol, or), step8 (toti) and step9 (tile2) enable them,
		// which keeps taps in stage order; toti later stops the drop sound started here.
		GameObject.Find ("ol").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("or").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tile2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("toti").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
	}

		public void dl () {
				GameManager.Instance.t1 = true;
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				// Disabling the button stops a second tap from setting t1 again after Update has
				// cleared it, which would let a later dr tap schedule step3 a second time.
				GameObject.Find ("dl").GetComponent<tk2dButton> ().enabled = false;
				// Alpha 0 hides the arrow but keeps its object active, so GameObject.Find can
				// still locate it later.
				GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				// At speed 50, a turn from y 0 to -90 takes about 1.8 seconds; step1 then swaps
				// the dl sprite for ol.
				iTween.RotateTo (GameObject.Find ("dl"), iTween.Hash ("y", -90f, "speed", 50f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));	}
	
	public void dr () {
		GameManager.Instance.t2 = true;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("dr").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.RotateTo (GameObject.Find ("dr"), iTween.Hash ("y", -90f, "speed", 50f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", gameObject));
	}
	
	public void ol () {
		GameManager.Instance.t3 = true;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("ol").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// Shows dl again and hides ol, then turns dl back to y 0, reversing what dl and step1 did.
		GameObject.Find ("dl").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("ol").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.RotateTo (GameObject.Find ("dl"), iTween.Hash ("y", 0f, "speed", 50f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}

	public void or () {
		GameManager.Instance.t4 = true;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("or").GetComponent<tk2dButton> ().enabled = false;
		// Mirrors ol for the dr and or pair.
		GameObject.Find ("dr").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("or").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.RotateTo (GameObject.Find ("dr"), iTween.Hash ("y", 0f, "speed", 50f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	public void toti () {
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("toti").GetComponent<tk2dButton> ().enabled = false;
		// Stops the ddr particles and the drop sound that Start began.
		GameObject.Find ("ddr").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("dropsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// Pausing freezes the scale pulse from step8 at whatever size toti had at that moment.
		iTween.Pause (GameObject.Find ("toti"));
		// step9 is called directly, so tile2 unlocks at once with no delay.
		step9 ();
	}
	
	public void tile2 () {
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("tile2").GetComponent<tk2dButton> ().enabled = false;
		// On arrival at x -10, step15 brings in the floor pipe.
		iTween.MoveTo (GameObject.Find ("tile2"), iTween.Hash ("x", -10f, "y", -2.26f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "step15","oncompletetarget", gameObject));
	}

	// step1 and 2 are call back functions...
	public void step1(){
		// Called when the dl rotation finishes, so the ol sprite appears in dl's place only after
		// the turn is complete.
		GameObject.Find ("dl").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("ol").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	public void step2(){
		// Same swap for dr and or once the dr rotation ends.
		GameObject.Find ("dr").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("or").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	public void step3(){
		iTween.MoveTo (GameObject.Find ("dpipe"), iTween.Hash ("x", 3.16f, "y", -2.08f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "step4","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("dpipe"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	public void step4(){
		Debug.Log ("door pipe   drag");
		// Dragging starts only after the pipe's move ends; the scale pulse from step3 keeps
		// looping meanwhile.
		GameObject.Find ("dpipe").AddComponent <s5_Drag1>();
		GameManager.Instance.p1 = true;
	}

	public void step5(){
		iTween.MoveTo (GameObject.Find ("dpipe2"), iTween.Hash ("x", 3.16f, "y", -2.08f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "step6","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("dpipe2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}

	public void step6(){
		Debug.Log ("door pipe  2 drag");
		GameObject.Find ("dpipe2").AddComponent <s5_Drag1>();
		GameManager.Instance.p2 = true;
	}

	public void step7(){
		// Both buttons unlock together, so the player can tap ol or or first; Update pairs t3 and
		// t4 in either order.
		GameObject.Find ("ol").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("or").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("ol"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("or"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}
	public void step8(){
		// toti unlocks here, and its arrow is shown again after Start left it hidden or ol had
		// hidden arrows nearby.
		GameObject.Find ("toti").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("toti"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
		GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	public void step9(){
		GameObject.Find ("tile2").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("tile2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}

	public void step10(){
		iTween.MoveTo (GameObject.Find ("kandi"), iTween.Hash ("x", -1.85f, "y", -2.33f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "step11","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("kandi"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("bowl"), iTween.Hash ("x", -3.32f, "y", -2.404f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "","oncompletetarget", gameObject));
	}
	public void step11(){
		Debug.Log ("kandi 1 drag");
		GameObject.Find ("kandi").AddComponent <s5_Drag1>();
		GameManager.Instance.p3 = true;
	}
	
	public void step12(){
		// Invoke finds step1222 by name and runs it 1.5 seconds later.
		Invoke ("step1222",1.5f);
	}
	
		public void step1222(){
			// Returns kandi to almost its step10 spot (y -2.334 against -2.33) and pulses it again
			// before the second kandi drag stage.
			iTween.MoveTo (GameObject.Find ("kandi"), iTween.Hash ("x", -1.85f, "y", -2.334f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step13","oncompletetarget", gameObject));
			iTween.ScaleTo (GameObject.Find ("kandi"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));		
	}

	public void step13(){
		Debug.Log ("kaandii 2  drag");
		GameObject.Find ("kandi").AddComponent <s5_Drag1>();
		GameManager.Instance.p4 = true;
	}
	
	public void step14(){
		// Waits 1.5 seconds before step1444 sends kandi and bowl away.
		Invoke ("step1444",1.5f);
	}
		
		public void step1444(){
			// Only the kandi move carries the callback, so step18 follows kandi's arrival and does
			// not wait for the bowl.
			iTween.MoveTo (GameObject.Find ("kandi"), iTween.Hash ("x", -12.4105f, "y", -2.4944f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step18","oncompletetarget", gameObject));
			iTween.MoveTo (GameObject.Find ("bowl"), iTween.Hash ("x", -12.1f, "y", -2.56f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "","oncompletetarget", gameObject));
	}

	public void step15(){
		iTween.MoveTo (GameObject.Find ("fpipe"), iTween.Hash ("x", -2.75f, "y", -2.48f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step16","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("fpipe"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}

	public void step16(){
		Debug.Log ("floor pipe   drag");
		GameObject.Find ("fpipe").AddComponent <s5_Drag1>();
		GameManager.Instance.p5 = true;
	}

	public void step18(){
		iTween.MoveTo (GameObject.Find ("tile1"), iTween.Hash ("x", -2.9441f, "y", -0.4802f,"time", 1f, "easeType", iTween.EaseType.easeOutBack,"oncomplete", "step19","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("tile1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}

	public void step19(){
		Debug.Log ("Tile 1   drag");
		GameObject.Find ("tile1").AddComponent <s5_Drag1>();
		GameManager.Instance.p6 = true;
	}

		public void step20(){
	
		next ();
		
	}
	
	public void next(){
		// Requests an ad through TsAdsManager before the effects play and the next object bounces
		// in.
		TsAdsManager.ShowUnityAd();
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.79f, "y", -2.1f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete", "","oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));	
	}
	
	void  particles (){
		GameObject.Find("yeee").GetComponent<AudioSource>().Play();
		GameObject.Find("pr1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr4").GetComponent<ParticleSystem>().Play();
	}
	
	void play(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 6.
		Application.LoadLevel(6);
	}

	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// Checked every frame; both flags are cleared before Invoke so the pair schedules step3
		// once rather than on every frame. Example: a dl tap sets t1 and a later dr tap sets t2;
		// the next frame clears both, and step3 runs 1.5 seconds later.
		if (GameManager.Instance.t1 && GameManager.Instance.t2) {
			GameManager.Instance.t1 = false;
			GameManager.Instance.t2 = false;
			Invoke("step3" , 1.5f);
		}

		// Same pairing for the ol and or taps, which schedules step8 once after 1.5 seconds.
		if (GameManager.Instance.t3 && GameManager.Instance.t4) {
			GameManager.Instance.t3 = false;
			GameManager.Instance.t4 = false;
			Invoke("step8" , 1.5f);
		}



	}
}
