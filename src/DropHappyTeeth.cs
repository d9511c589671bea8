/*
 * Drop target on the teeth: when a dragged item read from HappyDragAble.goSelf enters, its name
 * picks a step, such as finishing the brushing foam or showing the floss or mouthwash pop-up.
 * Update waits for all three shared progress flags, then stores levelAvailable 1 and shows level
 * complete.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropHappyTeeth : MonoBehaviour,IPointerEnterHandler ,IDropHandler {
	public GameObject flossPop;
	public GameObject brushPop;
	public GameObject brushAnim;
	public GameObject foamOBJ;
	public GameObject mouthWash;
	public GameObject lvlComplete;
	public GameObject aPointer;
	public static bool[] progress;
	// Use this for initialization
	void Start () {
		progress=new bool[3];
		
	}
	// Update is called once per frame
	void Update () {
		foreach(bool p in progress){
			if(p==false) return;
		}
		
		PlayerPrefs.SetInt("levelAvailable",1);
		PlayerPrefs.Save();
		lvlComplete.SetActive(true);
		return;
		
		
	}
	
	public void OnDrop(PointerEventData eventData){
		
	}
	public void OnPointerEnter(PointerEventData eventData){
		
		// Names other than Water, Floss and MouthWash, including Brush, do nothing on enter.
		switch(HappyDragAble.goSelf.name){
		case "Water":
			foamOBJ.GetComponent<HappyTeethBrushing>().Complete();
			
			break;
		case "Floss":
			flossPop.SetActive(true);
			break;
		case "MouthWash":
			mouthWash.SetActive(true);
			// Mouthwash finishes 4 s after the last entry.
			CancelInvoke("mouthWashDD");
			Invoke("mouthWashDD" ,4);
			break;
		case "Brush":
			break;
		default:
			break;
		}
	}
	
	public void BrushClick(){
		brushAnim.GetComponent<Animator>().Play("HappyTeethBrushPasteAnimation");
		
		// setActive is called by name once the 3 s paste animation has played, opening the brush
		// pop-up and resetting the animator.
		Invoke("setActive",3f);
	}
	
	void setActive(){
		brushPop.SetActive(true);
		brushAnim.GetComponent<Animator>().Play("New State");
	}
	
	void mouthWashDD(){
		progress[2]=true;
		AudioHandler.ado.AnimateA(2,new Vector3(0,-3,0));
		AudioHandler.ado.AnimateA(2,new Vector3(-2.2f,-2,0));
		AudioHandler.ado.AnimateA(2,new Vector3(2f,-1.5f,0));
		AudioHandler.ado.PlayerA(34);
		mouthWash.SetActive(false);
	}
}
