using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A tool dragged onto the mouth; goSelf is the one being dragged, null when none.
/// </summary>
public class HappyDragAble : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	public static GameObject goSelf;
	private Vector3 startPosition;

	public void OnBeginDrag(PointerEventData eventData){
		startPosition=transform.position;
		goSelf=gameObject;
	}

	public void OnDrag(PointerEventData eventData){
		transform.position=eventData.position;
	}

	// The tool goes back to where the drag began.
	public void OnEndDrag(PointerEventData eventData){
		transform.position=startPosition;
		goSelf=null;
	}
}
