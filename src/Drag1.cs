using UnityEngine;

/// <summary>
/// What the repair levels' drag scripts (s3_Drag1..s7_Drag1) share: while the mouse drags the part,
/// it follows the pointer; on release each script tries its level's stages with Drop, and a part
/// dropped on none goes Back to where the drag began.
/// </summary>
public class Drag1 : MonoBehaviour {

	// How near a stage's point a drop has to be, the same for every stage.
	const float tolerance = 0.25f;

	Vector3 start;

	void OnMouseDown () {
		start = transform.position;
	}

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	/// <summary>
	/// A stage is its flag together with its part. When it is live, this is its part and the part
	/// was let go near (x, y), the part is set on the point, the flag is cleared and this component
	/// removes itself, so that the next stage's component does not pile up on it.
	/// </summary>
	protected bool Drop (ref bool live, string part, float x, float y) {
		Vector3 point = new Vector3 (x, y, transform.position.z);
		if (!live || gameObject.name != part || Vector3.Distance (transform.position, point) > tolerance)
			return false;
		transform.position = point;
		live = false;
		Destroy (this);
		return true;
	}

	protected void Back () {
		transform.position = start;
	}
}
