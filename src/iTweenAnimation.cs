using UnityEngine;

/// <summary>
/// While enabled, moves its object by offset over time seconds, then switches itself off so the
/// next enabled=true plays it again. Switched off early, it stops where it is.
/// </summary>
public class iTweenAnimation : MonoBehaviour {
	public Vector3 offset;
	public float time=1f;
	private float elapsed;

	// Update is called once per frame
	void Update () {
		float step=Time.deltaTime;
		if(elapsed+step>time) step=time-elapsed;
		transform.position+=offset*(step/time);
		elapsed+=step;
		if(elapsed<time) return;
		elapsed=0;
		enabled=false;
	}
}
