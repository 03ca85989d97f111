/*
 * Runs a scene in which a bus drives through three stops in turn, tracked by the GameManager flags
 * pos1 to pos4, while clouds and cars scroll across the background. Start sets pos1 and starts two
 * objects swinging back and forth. race reads whichever pos flag is set and starts a bus tween
 * whose iTween oncomplete callback (step1, step2 or step3) moves the flag on to the next stop.
 * raceUp halts the bus, wheel and camera tweens. After step3 sets pos4, next shows a pulsing next
 * control with particles and sound, and play clears all four flags before loading build index 3.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;






public class scene2 : MonoBehaviour {

	
 
	void Start () {

        // Prepares the interstitial ad through TsAdsManager before any scene animation is set up.
        TsAdsManager.InitializeAdmobInterstitial();

        // Marks the bus as waiting at the first stop, so the first race call runs the first leg.
        GameManager.Instance.pos1=true;

        GameObject.Find("left").transform.Rotate(new Vector3 (0,0,0));
		// The ping-pong loop swings left between its current angle and z=19 at speed 20 for the
		// whole scene; right is first turned 15 degrees, then swung toward z=-15 in the same way.
		iTween.RotateTo(GameObject.Find("left"), iTween.Hash("z",19, "loopType", iTween.LoopType.pingPong, "speed",20, "easeType", iTween.EaseType.linear));
		
		GameObject.Find("right").transform.Rotate(new Vector3 (0,0,15));
		iTween.RotateTo(GameObject.Find("right"), iTween.Hash("z",-15, "loopType", iTween.LoopType.pingPong, "speed",20, "easeType", iTween.EaseType.linear));
		
		
		
		
	
	
	}
    
	
	public void race()
	{
		
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Hides the hint arrow by setting alpha to 0 while the bus moves; raceUp sets the alpha
        // back to 1.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		// Only one leg runs per call, chosen by the first set flag in the order pos1, pos2, pos3.
		// The flags stay exclusive because each step method clears the old flag before it sets the
		// next one.
		if(GameManager.Instance.pos1 )
		{
		
			// First leg: the bus goes to x=-5.35 and the camera stays put. On arrival iTween calls
			// step1 by name on this object, so renaming step1 breaks the chain.
			iTween.MoveTo(GameObject.Find("bus"),iTween.Hash("x", -5.35f,"y",-0.41f,"time",3,"speed",3, "easeType", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
			// Each wheel tween loops to -1080 degrees at 360 degrees per second, which is three
			// turns in about three seconds per loop. The wheels keep spinning until paused or
			// stopped.
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			
		} 
		else if(GameManager.Instance.pos2)
		{
			iTween.MoveTo(GameObject.Find("bus"),iTween.Hash("x",3.34f,"y",-0.41f,"time",3,"speed",3, "easeType", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", gameObject));
			// The camera follows the bus to x=3.34. Its oncomplete name is empty, so nothing fires
			// when it arrives.
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",3.34f,"y",0f,"time",3,"speed",3, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
			
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			
		} 
		else if(GameManager.Instance.pos3)
		{
			
			// Third leg: the bus goes to x=12.56 but the camera only to x=4.78, so the bus drives
			// on past the camera's centre. step3 runs on arrival.
			iTween.MoveTo(GameObject.Find("bus"),iTween.Hash("x",12.56f,"y",-0.41f,"time",3,"speed",3, "easeType", iTween.EaseType.linear, "oncomplete", "step3", "oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.78f,"y",0f,"time",3,"speed",3, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
			
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
			
		} 
		else
		{
			// With no leg flag set (pos4 set, or all flags cleared), the race object's tk2dButton
			// is switched off and nothing moves.
			GameObject.Find("race").GetComponent<tk2dButton>().enabled = false;
		
		}
	}
	
	
	public void raceUp()
	{
		
		// Removes every running tween on the bus, both wheels and the camera. If this runs
		// mid-leg, the bus stops short and that leg's oncomplete step never fires. The pos flag is
		// unchanged, so the next race call restarts the same leg from wherever the bus stands.
		iTween.Stop(GameObject.Find("bus"));
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.Stop(GameObject.Find("tk2dCamera"));
        // Shows the arrow again; the pos4 branch below hides it once the final stop has been
        // reached.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		if(GameManager.Instance.pos4)
		{
			 GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// After the final stop, slides the race object to (11.56, -1.12) over one second.
			iTween.MoveTo(GameObject.Find("race"),iTween.Hash("x",11.56f,"y",-1.12f,"time",1,"easeType",iTween.EaseType.linear,"oncomplete", "", "oncompletetarget",gameObject));
				
		}
		
		
		
	}
	

	
	/// <summary>
	/// iTween calls this when the first leg ends; it moves the flag from pos1 to pos2.
	/// </summary>
	public void step1()
	{
		
		GameManager.Instance.pos1=false;
		GameManager.Instance.pos2 = true;
		
		
		// Parents the race object to the camera, so it moves with the camera during the later
		// legs, which tween the camera too.
		GameObject.Find("race").transform.parent = GameObject.Find("tk2dCamera").transform;
		// Pauses the looping wheel tweens so the wheels stop turning while the bus waits at the
		// stop.
		iTween.Pause(GameObject.Find("bus"));

		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		iTween.Pause(GameObject.Find("tk2dCamera"));
		
	
	}
	
	/// <summary>
	/// Called when the second leg arrives: advances pos2 to pos3, then moves man to (5.95, 0.2858)
	/// and scales it to 1 over half a second.
	/// </summary>
	public void step2()
	{
		GameManager.Instance.pos2 = false;
		GameManager.Instance.pos3 = true;
		iTween.MoveTo(GameObject.Find("man"),iTween.Hash("x",5.95f,"y",0.2858f,"time",1,"easeType",iTween.EaseType.linear,"oncomplete", "", "oncompletetarget",gameObject));
		
		iTween.ScaleTo(GameObject.Find("man"),iTween.Hash("x",1, "y",1,"time",0.5f));
		// Detaching man from its parent means later movement of that parent no longer carries it.
		GameObject.Find("man").transform.parent=null;
		
		iTween.Pause(GameObject.Find("bus"));
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		
	
	}
	
	/// <summary>
	/// Called when the third leg arrives. Setting pos4 makes a later race call disable the control
	/// and a later raceUp move it aside. This method also disables the race button and hides the
	/// arrow itself before calling next.
	/// </summary>
	public void step3()
		
	{
		GameManager.Instance.pos3 = false;
		GameManager.Instance.pos4 = true;
		iTween.Pause(GameObject.Find("bus"));
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		GameObject.Find("race").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		
		
		next();
		
	}

    public void next()
    {
        particles();
        // Drops next to (8.6, -1.12) with a bounce. The ping-pong scale tween then pulses it
        // between its current size and 1.1 with no end.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.6f, "y", -1.12f, "time", 1, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
          
    }
	
	void particles()
	{
        GameObject.Find("wellsound").GetComponent<AudioSource>().Play();
		GameObject.Find("center").GetComponent<ParticleSystem>().Play();
	}
	
	void play()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
		// All four pos flags are reset before build index 3 loads, so a later Start begins with
		// pos1 alone set.
		clearFlags();
		Application.LoadLevel(3);
	}
	void clearFlags()
	{
		
		GameManager.Instance.pos1=false;
		GameManager.Instance.pos2 = false;
		GameManager.Instance.pos3 = false;
		GameManager.Instance.pos4 = false;
	
	}
	
	void cloud1()
	{
		// cloud1 to cloud6 are the oncomplete targets of the cloud tweens started in Update. Each
		// puts its cloud back at x=-12.37 at its own height, matching the y used in Update, so the
		// cloud crosses the screen again.
		GameObject.Find("cloud1").transform.localPosition= new Vector3(-12.37f,	2.26f,0);
	}
	
	void cloud2()
	{
		GameObject.Find("cloud2").transform.localPosition= new Vector3(-12.37f,	2.48f,0);
	}
	void cloud3()
	{
		GameObject.Find("cloud3").transform.localPosition= new Vector3(-12.37f,	2.01f,0);
	}
	
	void cloud4()
	{
		GameObject.Find("cloud4").transform.localPosition= new Vector3(-12.37f,	2.26f,0);
	}
	
	void cloud5()
	{
		GameObject.Find("cloud5").transform.localPosition= new Vector3(-12.37f,	2.26f,0);
	}

	void cloud6()
	{
		GameObject.Find("cloud6").transform.localPosition= new Vector3(-12.37f,	2.53f,0);
	}
	
	void car1()
	{
		// car1 and car2 restart at x=-15 and head right toward 14.5; car3 and car4 restart at x=15
		// and head left toward -15. All four stay at y=-2.1749.
		GameObject.Find("car1").transform.localPosition= new Vector3(-15f,-2.1749f,0);
	}
	
	void car2()
	{
		GameObject.Find("car2").transform.localPosition= new Vector3(-15f,-2.1749f,0);
	}
	
	void car3()
	{
		GameObject.Find("car3").transform.localPosition= new Vector3(15f,-2.1749f,0);
	}
	
	void car4()
	{
		GameObject.Find("car4").transform.localPosition= new Vector3(15f,-2.1749f,0);
	}
	
	
	

	
	
	/// <summary>
	/// Each frame, forces landscape orientation and issues the background tweens. Move tweens go to
	/// six clouds and four cars, and each calls its reset method by name on arrival. Looping spins
	/// go to each car's two wheels: negative z for cars 1 and 2 and positive z for cars 3 and 4, so
	/// the spin matches the direction each car travels.
	/// </summary>
	void Update () 
	{

		Screen.orientation = ScreenOrientation.Landscape;
	
		
		
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",12.55f,"y", 2.26f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud1", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",12.55f,"y", 2.48f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud2", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("cloud3"),iTween.Hash("x",12.55f,"y", 2.01f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud3", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("cloud4"),iTween.Hash("x",12.55f,"y", 2.26f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud4", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("cloud5"),iTween.Hash("x",12.55f,"y", 2.26f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud5", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("cloud6"),iTween.Hash("x",12.55f,"y", 2.53f,"time",10,"speed",1, "easeType", iTween.EaseType.linear, "oncomplete", "cloud6", "oncompletetarget", gameObject));
		
		iTween.MoveTo(GameObject.Find("car1"),iTween.Hash("x",14.5f,"y", -2.1749f,"time",10,"speed",4, "easeType", iTween.EaseType.linear, "oncomplete", "car1", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("car2"),iTween.Hash("x",14.5f,"y", -2.1749f,"time",10,"speed",4, "easeType", iTween.EaseType.linear, "oncomplete", "car2", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("car3"),iTween.Hash("x",-15f,"y", -2.1749f,"time",10,"speed",4, "easeType", iTween.EaseType.linear, "oncomplete", "car3", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("car4"),iTween.Hash("x",-15f,"y", -2.1749f,"time",10,"speed",4, "easeType", iTween.EaseType.linear, "oncomplete", "car4", "oncompletetarget", gameObject));
		
		iTween.RotateTo(GameObject.Find("c1t1"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c1t2"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("c2t1"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c2t2"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("c3t1"),iTween.Hash("z",1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c3t2"),iTween.Hash("z",1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("c4t1"),iTween.Hash("z",1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("c4t2"),iTween.Hash("z",1080,"loopType",iTween.LoopType.loop,"speed",360,"easeType",iTween.EaseType.linear));
		
	}
}
