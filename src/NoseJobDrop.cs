/*
 * Drop target for a nose surgery sequence: entering it while an item is dragged, read from
 * NoseJobDrag.selfID, runs that item's step chosen by name. Steps toggle objects, enable
 * iTweenAnimation components, loop a sound stopped after a few seconds and schedule
 * HoverAndRubbing swaps; most end by starting the item's MoveToInitialPosition with a delay and an
 * integer that grows through the cases from 2 to 16. The plaster step, once SetNextPlaster returns
 * true, stores levelAvailable 2 and shows level complete.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NoseJobDrop : MonoBehaviour, IPointerEnterHandler,IDropHandler {
	public GameObject injectionOnNose;
	public GameObject injectionDraggable;
	public GameObject faceCover;
	public GameObject noseLine;
	public GameObject opener1;
	public GameObject opener2;
	public GameObject woundCut;
	public GameObject noseBoneTilted;
	public GameObject crackBone;
	public GameObject boneSupport;
	
	
	public GameObject healingPasteView4;
	public GameObject nosePlasterCov;
	
	
	public GameObject view2;
	public GameObject view3;
	public GameObject view4;
	public GameObject lvlComplete;
	public GameObject faceLight;
	
	/// <summary>
	/// Wait passed to MoveToInitialPosition; each enter resets it to 3 s and most cases overwrite
	/// it before use.
	/// </summary>
	private float delay = 3f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnDrop(PointerEventData eventData){


	}

	public void OnPointerEnter(PointerEventData eventData){
		delay=3f;
		GameObjectInDrag();
	}

	void GameObjectInDrag(){
		// With no item dragged nothing happens; names must match exactly, including lower-case
		// "pencil" and the spaces in "Spirit Cleaner" and "Opener 1".
		if(NoseJobDrag.selfID)
			switch(NoseJobDrag.selfID.name){
			case "Tissue":
				// Tissue keeps the 3 s delay from OnPointerEnter, and its looping rub sound is
				// stopped by StopAudio after 3 s.
				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				AudioHandler.ado.PlayerA(4,true);
				StartCoroutine(AudioHandler.ado.StopAudio(3));
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,2));
				break;
			case "pencil":
				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;

				StartCoroutine(HoverAndRubbing.StateSwapper(noseLine,true,1f));
				delay=1f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,3));
				break;
			case "Injection":
				injectionOnNose.SetActive(true);
				injectionDraggable.SetActive(false);
				// The two swaps are timed 1.02 s and 1 s, so the draggable's swap comes just after
				// the nose syringe's.
				StartCoroutine(HoverAndRubbing.StateSwapper(injectionDraggable,true,1.02f));
				StartCoroutine(HoverAndRubbing.StateSwapper(injectionOnNose,false,1f));
				delay=1f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,4));
				break;
			case "Cover":
				faceCover.SetActive(true);
				// The coroutine is started on this component, not on the item being hidden here,
				// so hiding selfID does not stop it.
				NoseJobDrag.selfID.SetActive(false);
				delay=1f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,6));
				StartCoroutine(HoverAndRubbing.StateSwapper(view2,true,4f));
				faceLight.GetComponent<iTweenAnimation>().enabled=true;
				
				break;

			case "Light":
				delay=2f;
				StartCoroutine(HoverAndRubbing.StateSwapper(view2,true,1.2f));
				delay=2f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,6));
				
				break;


			case "Spirit Cleaner":
				AudioHandler.ado.PlayerA(4,true);
				StartCoroutine(AudioHandler.ado.StopAudio(2));
				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				delay=2;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,7));
				break;
			case "Cutter":
				woundCut.SetActive(true);

				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				delay=1.5f;
				
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,8));
				break;
			case "Opener 1":
				opener1.SetActive(true);
				NoseJobDrag.selfID.SetActive(false);
				// Opener 1 only shows the opener and sets the active item id to 9; it starts no
				// return move.
				NoseJobDrag.currentActveItemID=9;
				break;
			case "Opener 2":
				NoseJobDrag.currentActveItemID=10;
				NoseJobDrag.selfID.SetActive(false);
				StartCoroutine(HoverAndRubbing.StateSwapper(view3,true,1.2f));
				opener2.SetActive(true);
				NoseJobDrag.currentActveItemID=10;
				// Uses a fixed 0.5 s rather than delay.
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(0.5f,10));
				break;
			case "Spac":
				// Transform.Find with a plain name looks only among noseBoneTilted's direct
				// children.
				noseBoneTilted.transform.Find("sppp").gameObject.SetActive(true);
				StartCoroutine(HoverAndRubbing.StateSwapper(noseBoneTilted.transform.Find("sppp").gameObject,false,1.1f));
				NoseJobDrag.selfID.GetComponent<Image>().enabled=false;
				StartCoroutine(HoverAndRubbing.ComponentStateSwap<Image>(NoseJobDrag.selfID.GetComponent<Image>(),true,1));
				noseBoneTilted.GetComponent<iTweenAnimation>().enabled=true;
				
				delay=1.5f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,11));
				break;
			case "LubeTube":
				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				delay=1.5f;
				crackBone.GetComponent<iTweenAnimation>().enabled=true;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,12));
				break;
			case "BoneSupport":
				boneSupport.SetActive(true);
				NoseJobDrag.selfID.GetComponent<Image>().enabled=false;
				delay=0.5f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,13));
				StartCoroutine(HoverAndRubbing.StateSwapper(view4,true,1));
				break;
			case "Stiches":

				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				
				// The item is placed at fixed world coordinates before its animation runs.
				NoseJobDrag.selfID.transform.position=new Vector3(-0.68f,297f,0f);
				StartCoroutine(HoverAndRubbing.ComponentStateSwap<iTweenAnimation>(NoseJobDrag.selfID.GetComponent<iTweenAnimation>(),false,1.2f));
				
				// When SetNextSprite returns true a move with 14 starts; the delay-only move below
				// starts in either case, so a true result starts two moves.
				if(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().SetNextSprite()){
					delay=1.2f;
					StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,14));
				}
				delay=1.2f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay));
				break;
			case "TubeView4":
				
				NoseJobDrag.selfID.GetComponent<iTweenAnimation>().enabled=true;
				healingPasteView4.GetComponent<iTweenAnimation>().enabled=true;
				delay=1.2f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,15));
				break;
			case "RollOfPlaster":
				
				nosePlasterCov.SetActive(true);
				delay=.44f;
				StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,16));
				break;
			case "Plaster":
				// Only a true result from SetNextPlaster ends the level; otherwise this entry does
				// nothing.
				if(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().SetNextPlaster()){
					delay=.44f;
					StartCoroutine(NoseJobDrag.selfID.GetComponent<NoseJobDrag>().MoveToInitialPosition(delay,16));
					PlayerPrefs.SetInt("levelAvailable",2);
					PlayerPrefs.Save();
					lvlComplete.SetActive(true);
				}
				break;
			default:
				break;
		}

	}

}
