/*
 * Drives a step-by-step scene. Three handlers, toti1 to toti3, each set a GameManager flag (t1,
 * t2, t3) and clear their hints; once Update sees all three flags it starts a chain of pieces
 * sliding in to be dragged. Each piece is tweened into place with a pulsing scale, and iTween's
 * oncomplete calls the next method by name. That method adds an s3_Drag1 component to the piece
 * and sets one of the GameManager p flags. Some steps first wait with Invoke, then move kandi and
 * bowl on or off screen. The chain ends with next showing a pulsing control with particles and
 * sound, and play loads build index 4.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;




public class scene3 : MonoBehaviour {
	

	void Start () {
	


	}
	
	
	
	
	public void toti1()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Sets t1 and disables btoti's button so it stops responding. an1, an4, an5 and Arrow1
        // vanish at once through alpha 0, while an2 and an3 shrink to zero over two seconds.
        GameManager.Instance.t1 = true;
		
		GameObject.Find("btoti").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("an1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.ScaleTo(GameObject.Find("an2"),iTween.Hash("x",0f,"y",0f,"time",2));
		iTween.ScaleTo(GameObject.Find("an3"),iTween.Hash("x",0f,"y",0f,"time",2));
		GameObject.Find("an4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		
		
		GameObject.Find("an5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		
	}
	
	
	public void toti2()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Same pattern for t2: thandle's button is disabled, tn1 and Arrow2 are hidden and tn2
        // shrinks away.
        GameManager.Instance.t2 = true;
		
		GameObject.Find("thandle").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("tn1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.ScaleTo(GameObject.Find("tn2"),iTween.Hash("x",0f,"y",0f,"time",2));
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		
	}
	
	public void toti3()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Same pattern for t3, except that ctoti also turns to z=-75 at 360 degrees per second
        // after its button is disabled.
        GameManager.Instance.t3 = true;
		
		GameObject.Find("ctoti").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("cn1"),iTween.Hash("x",0f,"y",0f,"time",2));
		iTween.ScaleTo(GameObject.Find("cn2"),iTween.Hash("x",0f,"y",0f,"time",2));
		
		iTween.RotateTo(GameObject.Find("ctoti"), iTween.Hash("z",-75,"speed",360, "easeType", iTween.EaseType.linear));
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		
	}
	
	
	/// <summary>
	/// Runs once after Update sees all three t flags. It slides bpipes to (-4.05, -1.99) with an
	/// easeOutBack overshoot and calls step2 on arrival. The looping ping-pong scale makes the
	/// piece pulse between its size and 1.1.
	/// </summary>
	public void step1()
	{
		
		iTween.MoveTo(GameObject.Find("bpipes"),iTween.Hash("x",-4.05f,"y",-1.99f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step2", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("bpipes"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
		
	}
	
	public void step2()
	{
		
		
		Debug.Log ("basen pipe saii  drag");
		// Adding s3_Drag1 only after the slide ends means the piece cannot be dragged while it is
		// still moving. p1 records that this stage is ready.
		GameObject.Find("bpipes").AddComponent<s3_Drag1>();
		GameManager.Instance.p1=true;
	}
	
	
	public void step3()
	{
		
		// Same pattern as step1 for bdowns; step4 then adds the drag component and sets p2.
		iTween.MoveTo(GameObject.Find("bdowns"),iTween.Hash("x",-4.05f,"y",-1.99f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step4", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("bdowns"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
		
	}
	
	public void step4()
	{
		Debug.Log ("basen down saii  drag");
		GameObject.Find("bdowns").AddComponent<s3_Drag1>();
		GameManager.Instance.p2=true;
	}
	
	
	public void step5()
	{
		// Brings kandi and bowl in together. Only kandi's tween triggers step6; bowl's empty
		// oncomplete name fires nothing.
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",-0.4105f,"y",-2.4944f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step6", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("kandi"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-2.1f,"y",-2.56f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	public void step6()
	{
		Debug.Log ("kaandii  1  drag");
		GameObject.Find("kandi").AddComponent<s3_Drag1>();
		GameManager.Instance.p3=true;
		
	}
	
	public void step7()
	{
		
		// Waits 1.5 seconds, then Invoke calls step777 by name, so renaming step777 breaks the
		// chain.
		Invoke("step777", 1.5f);
		
		
		
	}
	
	public void step777()
	{
		// Moves kandi back to the spot step5 used and pulses it again. step8 runs on arrival, adds
		// another s3_Drag1 and sets p4.
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",-0.4105f,"y",-2.4944f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step8", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("kandi"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
	}
	
	public void step8()
	{
		Debug.Log ("kaandii 2  drag");
		GameObject.Find("kandi").AddComponent<s3_Drag1>();
		GameManager.Instance.p4=true;
		
	}	
	
	public void step9()
	{
		// Waits 1.5 seconds before step999 takes kandi and bowl away.
		Invoke("step999", 1.5f);
		
		
		
	}
	
	public void step999()
	{
		// Sends kandi to x=12.4105 and bowl to x=12.1, far right of the work area. kandi's arrival
		// calls bpiece1, which brings in bpiece, and bpiece's arrival calls bdrag, which sets p11.
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",12.4105f,"y",-2.4944f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "bpiece1", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",12.1f,"y",-2.56f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	public void bpiece1()
	{
		
		iTween.MoveTo(GameObject.Find("bpiece"),iTween.Hash("x",-3.79f,"y",-2.41f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "bdrag", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("bpiece"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
		
	}
	
	public void bdrag()
	{
		Debug.Log ("basen piece   drag");
		GameObject.Find("bpiece").AddComponent<s3_Drag1>();
		GameManager.Instance.p11=true;
	}
	
	
	
	
	public void step99()
	{
		// Slides ttotis to (2, -2.4979); step10 then adds the drag component and sets p5.
		iTween.MoveTo(GameObject.Find("ttotis"),iTween.Hash("x",2f,"y",-2.4979f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step10", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("ttotis"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}

	
	public void step10()
	{
		Debug.Log ("Tub toti saii  drag");
		GameObject.Find("ttotis").AddComponent<s3_Drag1>();
		GameManager.Instance.p5=true;
	}
	
	
	public void step11()
	{
		// kandi and bowl come back in at a second site near x=3.9; step12 sets p6 on kandi's
		// arrival.
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",3.89f,"y",-2.4979f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step12", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("kandi"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",2.18f,"y",-2.56f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
	}

	public void step12()
	{
		Debug.Log ("kandi 3  drag");
		GameObject.Find("kandi").AddComponent<s3_Drag1>();
		GameManager.Instance.p6=true;
		
	}
	
	public void step13()
	{
		
		// The same delayed re-entry as step7, with step1333 leading to step14, which sets p7.
		Invoke("step1333", 1.5f);
		
		
		
	}
	
	public void step1333()
	{
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",3.87f,"y",-2.4979f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step14", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("kandi"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
		
	}
	
	
	public void step14()
	{
		Debug.Log ("kandi 4  drag");
		GameObject.Find("kandi").AddComponent<s3_Drag1>();
		GameManager.Instance.p7=true;
		
	}	
	
	public void step15()
	{
		
		// Waits 2 seconds. step1555 then moves kandi and bowl off to the right, step155 slides
		// cpiece in, and step16 sets p8.
		Invoke("step1555", 2f);
		
		
		
	}
	
	public void step1555()
	{
		
		iTween.MoveTo(GameObject.Find("kandi"),iTween.Hash("x",12.4105f,"y",-2.4944f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step155", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",12.1f,"y",-2.56f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	public void step155()
	{
		
		iTween.MoveTo(GameObject.Find("cpiece"),iTween.Hash("x",3.86f,"y",-2.67f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step16", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("cpiece"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}

	public void step16()
	{
		Debug.Log ("camode piece   drag");
		GameObject.Find("cpiece").AddComponent<s3_Drag1>();
		GameManager.Instance.p8=true;
	}
	
	
	public void step17()
	{
		// pipes lands at (3.635, -2.6062), and step18 makes it draggable and sets p9.
		iTween.MoveTo(GameObject.Find("pipes"),iTween.Hash("x",3.635f,"y",-2.6062f,"time",1,  "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step18", "oncompletetarget", gameObject));
		iTween.ScaleTo(GameObject.Find("pipes"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",   iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void step18()
	{
		Debug.Log ("camode pipe saii   drag");
		GameObject.Find("pipes").AddComponent<s3_Drag1>();
		GameManager.Instance.p9=true;
	}
	
	public void step19()
	{
		
		
		// The last step goes straight to next.
		next();
	}

    public void next()
    {
        particles();
        // Drops next to (3.8785, -2.51) with a bounce, then pulses it up to 1.1 scale in an
        // endless ping-pong.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.8785f, "y", -2.51f, "time", 1, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

    }
	
	
	void particles()
	{
        // Plays the sound and the four particle systems pr1 to pr4 together.
        GameObject.Find("nicesound").GetComponent<AudioSource>().Play();
		GameObject.Find("pr1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pr4").GetComponent<ParticleSystem>().Play();
	}
	
	void play()
	{
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Loads build index 4; no GameManager flags are reset here.
        Application.LoadLevel(4);
	}
	

	
	
	void Update () 
	{

		Screen.orientation = ScreenOrientation.Landscape;

		
		
		// Checked every frame. As soon as t1, t2 and t3 are all true, they are reset to false
		// before step1 runs, so step1 fires once per full set rather than on every frame. While
		// any of the three is false, nothing happens.
		if(GameManager.Instance.t1 && GameManager.Instance.t2 && GameManager.Instance.t3)
		{
			
			GameManager.Instance.t1=false;
			GameManager.Instance.t2=false;
			GameManager.Instance.t3=false;
			step1();
			
		}
		

	}

   
	
}
