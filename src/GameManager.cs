/// <summary>
/// The game's flags: one object for the whole run, which keeps its values across level loads.
/// pos1..pos4 are the bus stages of scene1 and scene2, t1..t4 the taps and doors of the repair
/// levels, p1..p11 the live drag stages.
/// </summary>
public class GameManager {

	public static GameManager Instance = new GameManager ();

	public bool pos1, pos2, pos3, pos4;
	public bool t1, t2, t3, t4;
	public bool p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11;
}
