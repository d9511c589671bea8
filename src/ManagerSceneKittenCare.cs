using UnityEngine;

/// <summary>
/// The kitten care level's progress flags; the lipstick sets the third.
/// </summary>
public class ManagerSceneKittenCare : MonoBehaviour {

	public static bool[] progress;
	// Use this for initialization
	void Start () {
		progress=new bool[3];
	}
}
