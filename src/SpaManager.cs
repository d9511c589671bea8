using UnityEngine;

/// <summary>
/// The spa level's five progress flags.
/// </summary>
public class SpaManager : MonoBehaviour {

	public static bool[] progress;
	// Use this for initialization
	void Start () {
		progress=new bool[5];
	}
}
