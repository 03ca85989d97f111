/*
 * Runs a stage-by-stage bus ride driven by four flags on GameManager.Instance. Start sets pos1,
 * and each race call moves the bus toward the stop for the current flag. The oncomplete handlers
 * step1, step2 and step3 then advance the flag to pos2, pos3 and pos4. raceUp stops the running
 * tweens, so a stage only completes if its move is left to finish. After step3 the race button is
 * disabled and the next button and particles appear. Update keeps clouds, cars and their wheels
 * moving, with one reset method per cloud or car as oncomplete target.
 */
using UnityEngine;

public class scene1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		TsAdsManager.ShowAdmobInterstitial();
		// pos1 has to be set before race first runs; otherwise race finds no flag among pos1 to
		// pos3 and only disables the race button.
		GameManager.Instance.pos1 = true;
		GameObject.Find("left").transform.Rotate(new Vector3(0.0f, 0.0f, 0.0f));
		iTween.RotateTo(GameObject.Find("left"), iTween.Hash("z", 19.0f,"loopType", iTween.LoopType.pingPong , "speed", 20.0f, "easeType", iTween.EaseType.linear));
		GameObject.Find("right").transform.Rotate(new Vector3(0.0f, 0.0f, 15.0f));
		iTween.RotateTo(GameObject.Find("right"), iTween.Hash("z", -15.0f,"loopType", iTween.LoopType.pingPong , "speed", 20.0f, "easeType", iTween.EaseType.linear));
	}
	
	
	public void race(){
		
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		// The arrow is hidden with alpha 0 while the bus moves, and raceUp shows it again.
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =	new Color(1,1,1,0);
		
		// The flags are tested in order, and step1, step2 and step3 each clear the old flag before
		// setting the next, so one stage branch runs per call.
		if(GameManager.Instance.pos1){			
			// In pos1 only the bus and its wheels move and the camera stays put. Reaching (-5.35,
			// -0.41) sends step1.
			iTween.MoveTo(GameObject.Find("bus"), iTween.Hash("x", -5.35f,"y", -0.41f,  "time", 3.0f, "speed", 3.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "step1", "oncompletetarget", this.gameObject));
			
			iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop , "speed", 360.0f, "easeType", iTween.EaseType.linear));
			
		
		}
		else if(GameManager.Instance.pos2){
			// From pos2 on, the camera also moves, here to x 3.34 in step with the bus. Only the
			// bus tween names an oncomplete, which is step2.
			iTween.MoveTo(GameObject.Find("bus"), iTween.Hash("x", 3.34f,"y", -0.41f,  "time",3.0f, "speed", 3.0f,"easeType", iTween.EaseType.linear,"oncomplete", "step2", "oncompletetarget", this.gameObject));
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 3.34f,"y", 0f,  "time", 3.0f, "speed", 3.0f,"easeType", iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", this.gameObject));
			
			iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
			
		}
		else if(GameManager.Instance.pos3){

			iTween.MoveTo(GameObject.Find("bus"), iTween.Hash("x", 12.56f,"y", -0.41f,  "time",3.0f, "speed", 3.0f,"easeType", iTween.EaseType.linear,"oncomplete", "step3", "oncompletetarget", this.gameObject));
			// In this stage the camera stops at x 4.78 while the bus goes on to x 12.56.
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.78f,"y", 0f,  "time", 3.0f, "speed", 3.0f,"easeType", iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", this.gameObject));
			
			iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		}
		
		else{
			// Reached when none of pos1 to pos3 is set, including after step3 has moved the ride
			// on to pos4.
			GameObject.Find("race").GetComponent<tk2dButton>().enabled = false;
		}
	}
	
	public void raceUp(){
		
		// Stop discards the tweens instead of pausing them. Since the flag is unchanged, the next
		// race call starts a fresh move toward the same stop; for example, a bus stopped at x 0
		// during pos2 heads again for x 3.34.
		iTween.Stop(GameObject.Find("bus"));
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.Stop(GameObject.Find("tk2dCamera"));
		
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =	new Color(1,1,1,1);
		
		// In pos4 the arrow is hidden again right after being shown, and the race button moves to
		// (11.56, -1.12).
		if(GameManager.Instance.pos4){
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =	new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("race"), iTween.Hash("x", 11.56f,"y", -1.12f,  "time", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", this.gameObject));
		}
		
	}
	
	
		public void step1(){
			GameManager.Instance.pos1 = false;
			
			GameManager.Instance.pos2 = true;
			// As a child of the camera, race is carried along by the camera moves in the pos2 and
			// pos3 stages.
			GameObject.Find("race").transform.parent = GameObject.Find("tk2dCamera").transform;
			iTween.Pause(GameObject.Find("bus"));
			iTween.Pause(GameObject.Find("t1"));
			iTween.Pause(GameObject.Find("t2"));
			iTween.Pause(GameObject.Find("tk2dCamera"));
		}
		
		
		public void step2(){
			GameManager.Instance.pos2 = false;
			GameManager.Instance.pos3 = true;
			iTween.MoveTo(GameObject.Find("man"), iTween.Hash("x", 3.7676f,"y", 0.2858f,  "time", 1.0f, "easeType", iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", this.gameObject));
			iTween.ScaleTo(GameObject.Find("man"),iTween.Hash("x", 0.5f,"y", 0.4f,  "time", 0.5f));
			
			// Parenting man to bus makes the later pos3 bus move carry him along. The reparenting
			// happens at once, while his own 1-second move and 0.5-second shrink to (0.5, 0.4) are
			// still running.
			GameObject.Find("man").transform.parent = GameObject.Find("bus").transform;
			
			iTween.Pause(GameObject.Find("bus"));
			iTween.Pause(GameObject.Find("t1"));
			iTween.Pause(GameObject.Find("t2"));
		}
		
		public void step3(){
			GameManager.Instance.pos3 = false;
			GameManager.Instance.pos4 = true;
			
			iTween.Pause(GameObject.Find("bus"));
			iTween.Pause(GameObject.Find("t1"));
			iTween.Pause(GameObject.Find("t2"));
			
			// With race disabled, no further stage starts; the arrow is hidden for good since
			// raceUp is not reached through this button anymore.
			GameObject.Find("race").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color =	new Color(1,1,1,0);
			next();
		}
		
	public void next(){
		particles();
		// next bounces in to (8.55, -1.15) and then keeps ping-ponging its scale to 1.1 every 0.5
		// s.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.55f,"y", -1.15f,  "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce ,"oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash( "x",1.1f, "y", 1.1f, "time", 0.5f ,"easetype", iTween.EaseType.easeInBounce,"loopType", iTween.LoopType.pingPong));
	}
		
		
			void particles(){
				GameObject.Find("goodsound").GetComponent<AudioSource>().Play();
				GameObject.Find("center").GetComponent<ParticleSystem>().Play();
			}
	
	void play(){
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// All four flags are cleared before LoadLevel(2), so no stage flag from this ride stays
		// set on GameManager.Instance for later reads.
		clearFlags();
		Application.LoadLevel(2);
	}
	
	
	
	void clearFlags(){
			GameManager.Instance.pos1 = false;
			GameManager.Instance.pos2 = false;
			GameManager.Instance.pos3 = false;			
			GameManager.Instance.pos4 = false;
	}
	
	
	
	
	/// <summary>
	/// cloud1..cloud6 and car1..car4 are oncomplete targets: each puts a cloud or car back at its start
	/// so the Update tweens loop it across the screen.
	/// </summary>
	void cloud1(){
		
		GameObject.Find("cloud1").transform.localPosition = new Vector3(-12.37f, 2.26f, 0f);
		
	}
	
	void cloud2(){
		
		// Each reset y equals the y that Update targets for the same cloud. For example, cloud2
		// restarts at (-12.37, 2.48) and travels to (12.55, 2.48), so every cloud keeps its height
		// across loops.
		GameObject.Find("cloud2").transform.localPosition = new Vector3(-12.37f, 2.48f, 0f);
		
	}
	void cloud3(){
		GameObject.Find("cloud3").transform.localPosition = new Vector3(-12.37f, 2.01f, 0f);
		
	}
	void cloud4(){
		GameObject.Find("cloud4").transform.localPosition = new Vector3(-12.37f, 2.26f, 0f);
		
	}
	void cloud5(){
		GameObject.Find("cloud5").transform.localPosition = new Vector3(-12.37f, 2.26f, 0f);
		
	}
	void cloud6(){
		
		GameObject.Find("cloud6").transform.localPosition = new Vector3(-12.37f, 2.53f, 0f);
	}
	
	void car1(){
		
		// car1 and car2 restart at x -15 and drive toward x 14.5. car3 and car4 restart at x 15
		// and drive toward x -15, so the two pairs cross the screen in opposite directions.
		GameObject.Find("car1").transform.localPosition= new Vector3(-15.0f, -2.1749f, 0f);
	}
	void car2(){
		
		GameObject.Find("car2").transform.localPosition= new Vector3(-15.0f, -2.1749f, 0f);
	}
	void car3(){
		
		GameObject.Find("car3").transform.localPosition= new Vector3(15.0f, -2.1749f, 0f);
	}
	void car4(){
		
		GameObject.Find("car4").transform.localPosition= new Vector3(15.0f, -2.1749f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		// Orientation is reapplied on every frame, not only at start.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// A MoveTo toward the same end point is requested on every frame. Its oncomplete string
		// must equal a method name in this class, such as cloud1, for the reset to happen.
		iTween.MoveTo(GameObject.Find("cloud1"), iTween.Hash(  "x", 12.55f, "y", 2.26f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud1", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cloud2"), iTween.Hash(  "x", 12.55f, "y", 2.48f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud2", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cloud3"), iTween.Hash(  "x", 12.55f, "y", 2.01f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud3", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cloud4"), iTween.Hash(  "x", 12.55f, "y", 2.26f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud4", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cloud5"), iTween.Hash(  "x", 12.55f, "y", 2.26f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud5", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("cloud6"), iTween.Hash(  "x", 12.55f, "y", 2.53f,  "time", 10.0f,"speed", 1.0f,"easeType", iTween.EaseType.linear ,"oncomplete", "cloud6", "oncompletetarget", this.gameObject));
		
		
		iTween.MoveTo(GameObject.Find("car1"), iTween.Hash( "x", 14.5f, "y", -2.1749f,  "time", 10.0f,"speed", 4f,"easeType", iTween.EaseType.linear ,"oncomplete", "car1", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("car2"), iTween.Hash(  "x", 14.5f, "y", -2.1749f,  "time", 10.0f,"speed", 4f,"easeType", iTween.EaseType.linear ,"oncomplete", "car2", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("car3"), iTween.Hash(  "x", -15.0f, "y", -2.1749f,  "time", 10.0f,"speed", 4f,"easeType", iTween.EaseType.linear ,"oncomplete", "car3", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("car4"), iTween.Hash(  "x", -15.0f, "y", -2.1749f,  "time", 10.0f,"speed", 4f,"easeType", iTween.EaseType.linear ,"oncomplete", "car4", "oncompletetarget", this.gameObject));
		
		
		// c1t1, c1t2, c2t1 and c2t2 turn toward -1080 degrees, while c3t1, c3t2, c4t1 and c4t2
		// turn toward +1080. Both groups run at 360 degrees per second, spinning in opposite
		// senses.
		iTween.RotateTo(GameObject.Find("c1t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c1t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("c2t1"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c2t2"), iTween.Hash("z", -1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		
		
		iTween.RotateTo(GameObject.Find("c3t1"), iTween.Hash("z", 1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c3t2"), iTween.Hash("z", 1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("c4t1"), iTween.Hash("z", 1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c4t2"), iTween.Hash("z", 1080.0f,"loopType", iTween.LoopType.loop, "speed", 360.0f, "easeType", iTween.EaseType.linear));
		
		
		
		
		
	}
}
