using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A tool of the nose operation; only the one whose id is currentActveItemID can be dragged.
/// selfID is the tool being dragged, null when none.
/// </summary>
public class NoseJobDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	public static GameObject selfID;
	public static int currentActveItemID;
	public int id;
	// The wound's image and the stitch sprites it shows, one a drag.
	public Image wound;
	public Sprite[] stitches;
	// The plaster strips, shown one a drag.
	public GameObject[] plasters;
	private Vector3 initialPosition;
	private int stitch;
	private int plaster;
	private bool returning;

	// Use this for initialization
	void Start () {
		currentActveItemID=1;
		initialPosition=transform.position;
	}

	public void OnBeginDrag(PointerEventData eventData){
		if(id==currentActveItemID && !returning) selfID=gameObject;
	}

	public void OnDrag(PointerEventData eventData){
		if(selfID==gameObject && !returning) transform.position=eventData.position;
	}

	// A drag that took no step sends the tool straight back.
	public void OnEndDrag(PointerEventData eventData){
		if(selfID!=gameObject) return;
		selfID=null;
		if(!returning) transform.position=initialPosition;
	}

	// The step is taken: the tool stays for its move, and after the delay it is back and nextID
	// is the tool to use.
	public IEnumerator MoveToInitialPosition(float delay, int nextID){
		IEnumerator move=MoveToInitialPosition(delay);
		while(move.MoveNext()) yield return move.Current;
		currentActveItemID=nextID;
	}

	// The same, keeping the step.
	public IEnumerator MoveToInitialPosition(float delay){
		returning=true;
		yield return new WaitForSeconds(delay);
		returning=false;
		transform.position=initialPosition;
	}

	// Returns whether that was the last stitch.
	public bool SetNextSprite(){
		wound.sprite=stitches[stitch++];
		return stitch==stitches.Length;
	}

	// Returns whether that was the last strip.
	public bool SetNextPlaster(){
		plasters[plaster++].SetActive(true);
		return plaster==plasters.Length;
	}
}
