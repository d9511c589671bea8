using UnityEngine;

/// <summary>
/// Completes the dentist level once all four progress flags are set.
/// </summary>
public class DentistManager : MonoBehaviour {

	public static bool[] progress;
	public GameObject lvlCOmplete;
	// Use this for initialization
	void Start () {
		progress=new bool[4];
	}
	
	// Update is called once per frame
	void Update () {
		foreach( bool p in progress){
			if(p==false) return;
		}
		// Runs every frame after completion, so PlayerPrefs is saved each frame.
		lvlCOmplete.SetActive(true);
		PlayerPrefs.SetInt("levelAvailable",3);
		PlayerPrefs.Save();	
		return;
	}
}
