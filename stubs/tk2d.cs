// Stand-ins for 2D Toolkit, a paid plug-in: a button that is on or off, a sprite's colour, and a
// sprite animator that prints what it plays. Which message a tap on a button sends is scene wiring,
// which the console player does.
using System;
using UnityEngine;

public class tk2dButton : Behaviour { }

public class tk2dSprite : Component {
	public Color color = new Color (1f, 1f, 1f, 1f);
}

public class tk2dSpriteAnimator : Component {
	public void Play () { Console.WriteLine ("animation " + gameObject.name + " played"); }

	public void Stop () { Console.WriteLine ("animation " + gameObject.name + " stopped"); }
}
