/*
 * Plays the menu's intro and then handles its buttons. Start plays the bgsound source and calls
 * step. Each later stage is chained through iTween oncomplete messages sent back to this
 * GameObject, running step, step11, step1, step22 and step3 in turn. The play and rate buttons are
 * disabled in step1 while the bus drives in, then re-enabled in step3, which also sets them
 * pulsing and spinning. Escape in Update slides pop in to x 0 and disables both buttons; no slides
 * it back to x 9 and re-enables them, and yes quits.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		Screen.fullScreen = false;
		
		GameObject.Find("bgsound").GetComponent<AudioSource>().Play();
		step();
	}
	
	public void step(){
		// The oncomplete name must match a method on the oncompletetarget object, so this 1-second
		// linear move of man is what starts step11.
		iTween.MoveTo(GameObject.Find("man"), iTween.Hash("x", 2.624f,"y", -0.8197f,  "time", 1.0f, "easeType", iTween.EaseType.linear ,"oncomplete", "step11", "oncompletetarget", this.gameObject));
		GameObject.Find("left").transform.Rotate(new Vector3(0.0f, 0.0f, 0.0f));
		// With pingPong, left keeps swinging to z 19 and back at 20 degrees per second; right gets
		// the same treatment with its target at -15.
		iTween.RotateTo(GameObject.Find("left"), iTween.Hash("z", 19.0f,"loopType", iTween.LoopType.pingPong , "speed", 20.0f, "easeType", iTween.EaseType.linear));
		GameObject.Find("right").transform.Rotate(new Vector3(0.0f, 0.0f, 15.0f));
		iTween.RotateTo(GameObject.Find("right"), iTween.Hash("z", -15.0f,"loopType", iTween.LoopType.pingPong , "speed", 20.0f, "easeType", iTween.EaseType.linear));
	}
	
	
	public void step11(){
		// The text lands at (-2.255, 1.2) with a bounce ease, and step1 runs when this 1-second
		// move ends.
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x", -2.255f,"y", 1.2f,  "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce ,"oncomplete", "step1", "oncompletetarget", this.gameObject));
		GameObject.Find("text").transform.Rotate(new Vector3(0.0f, 0.0f, 5.0f));
		iTween.RotateTo(GameObject.Find("text"), iTween.Hash("z", -5.0f,"loopType", iTween.LoopType.pingPong , "speed", 20.0f, "easeType", iTween.EaseType.linear));
	}
	
	public void step1(){
		
		// Both buttons stay disabled until step3, so neither can fire while the bus is still
		// driving in.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		step22();
	}
	
		public void step22(){
			// Only the bus move carries an oncomplete. The wheel spins loop with no end, so step3
			// has to pause t1 and t2 itself once the bus's 3 seconds are up.
			iTween.MoveTo(GameObject.Find("bus"), iTween.Hash("x", -1.826f,"y", -1.3325f,  "time", 3.0f, "easeType", iTween.EaseType.linear ,"oncomplete", "step3", "oncompletetarget", this.gameObject));
			iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		}
			public void step3(){
				GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
				iTween.Pause(GameObject.Find("t1"));
				iTween.Pause(GameObject.Find("t2"));
				// Scale ping-pongs to 1.1 every 0.5 s, while rotation loops toward 1080 degrees
				// over 5 s after a 0.1 s delay, so the button keeps pulsing and spinning. rate
				// gets the same pair below.
				iTween.ScaleTo(GameObject.Find("play"), iTween.Hash( "x",1.1f, "y", 1.1f, "time", 0.5f ,"easetype", iTween.EaseType.easeOutElastic,"loopType", iTween.LoopType.pingPong));
				iTween.RotateTo(GameObject.Find("play"), iTween.Hash("z", 1080.0f, "time", 5.0f,  "delay", .1f, "easetype", iTween.EaseType.easeOutElastic,"loopType", iTween.LoopType.loop)); 
				
				iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash( "x",1.1f, "y", 1.1f, "time", 0.5f ,"easetype", iTween.EaseType.easeOutElastic,"loopType", iTween.LoopType.pingPong));
				iTween.RotateTo(GameObject.Find("rate"), iTween.Hash("z", 1080.0f, "time", 5.0f,  "delay", .1f, "easetype", iTween.EaseType.easeOutElastic,"loopType", iTween.LoopType.loop)); 
				
			}

	public void play(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}
	
	
	public void rate(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		TsAdsManager.RateUs();
	}
	
	
	/// <summary>
	/// play, rate, no and yes are never called inside this class; each plays the click sound first.
	/// </summary>
	public void no(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		// Moving pop to x 9 reverses the Escape handler's move to x 0. The empty oncomplete names
		// no callback.
		iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x", 9.0f, "y", 0.0f , "time", 1.5f,"delay", 0f ,"easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
		
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
	}
	
	public void yes(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.Quit();
	}
	
	// Update is called once per frame
	void Update () {
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// Escape is read on key release. Each release restarts the same move of pop to x 0.
		if(Input.GetKeyUp (KeyCode.Escape)){
		iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x", 0f, "y", 0.0f , "time", 1.5f,"delay", 0f ,"easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
		
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		}
	}
}
