using UnityEngine;
using System.Collections;

/// <summary>
/// Delayed state changes, run as coroutines by the nose operation.
/// </summary>
public class HoverAndRubbing : MonoBehaviour {

	// Sets the object active or not after the delay.
	public static IEnumerator StateSwapper(GameObject go, bool state, float delay){
		yield return new WaitForSeconds(delay);
		go.SetActive(state);
	}

	// Enables or disables the component after the delay.
	public static IEnumerator ComponentStateSwap<T>(T component, bool state, float delay) where T : Behaviour {
		yield return new WaitForSeconds(delay);
		component.enabled=state;
	}
}
