using UnityEngine;

/// <summary>
/// The brushing foam; the water rinses it away, which is step 0 of the happy teeth level.
/// </summary>
public class HappyTeethBrushing : MonoBehaviour {

	public void Complete(){
		DropHappyTeeth.progress[0]=true;
		gameObject.SetActive(false);
	}
}
