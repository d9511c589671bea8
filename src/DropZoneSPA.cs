/*
 * Spa drop zone: it reads the dragged item from ShowerScript.goSelf and uses enter, exit and drop
 * to show pop-ups, wash off foam, place cucumbers and wipe face drops, setting SpaManager.progress
 * flags and ShowerScript.currentActveItemID. For the shower, enter records a time and exit
 * compares it with now, so washing needs over 2 s in the zone.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class DropZoneSPA : MonoBehaviour,IPointerEnterHandler, IPointerExitHandler,IDropHandler {
	
	public GameObject[] cucumber;
	public GameObject foamAnimation;
	public GameObject soapFoam;
	public GameObject shampooFoam;
	public GameObject stainHair;
	public GameObject stainFace;
	public GameObject faceDrop;
	public GameObject popUpSoap;
	public GameObject popUpShampoo;
	public GameObject rubbingTowel;
	public GameObject popUpTowel;
	private int cucumberIndex=0;
	
	private float showerTimer;
	private float shampooTimer;
	private float soapTimer;
	private float faceDropTimer;
	private bool isSoap;
	private bool isShampoo;
	private bool isDrops;
	// Use this for initialization
	void Start () {
		// Infinity means not started: infinity plus 2 is never below Time.time, so that exit check
		// stays false until its timer is set.
		showerTimer=float.PositiveInfinity;
		shampooTimer=float.PositiveInfinity;
		soapTimer=float.PositiveInfinity;
		faceDropTimer=float.PositiveInfinity;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	public void OnDrop(PointerEventData eventData){
		// A towel drop works only while the face drops show; it returns before the cucumber check.
		if(ShowerScript.goSelf.name=="Towel"   && faceDrop.activeSelf){
			StartCoroutine(Shake());
			return;
		}
		if(ShowerScript.goSelf.name=="Cucumber"){
			
			AudioHandler.ado.PlayerA(32);
			cucumber[cucumberIndex].SetActive(true);
			if(cucumberIndex==1)
				SpaManager.progress[4]=true;
			
			cucumberIndex++;
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Shows the rubbing towel for 2 s, then destroys the face drops, sets the active item id to 5
	/// and the face-drop flag.
	/// </summary>
	IEnumerator Shake(){
		if(faceDrop.activeSelf) {
			
			rubbingTowel.SetActive(true);
			yield return new WaitForSeconds(2f);
			rubbingTowel.SetActive(false);
			Destroy(faceDrop);
			ShowerScript.currentActveItemID=5;
			SpaManager.progress[2]=true;
		}
		yield return null;
		
	}
	
	
	public void OnPointerEnter(PointerEventData eventData){
		if(!ShowerScript.goSelf)
			return;
		if(ShowerScript.goSelf.name=="Soap")
			popUpSoap.SetActive(true);
		if(ShowerScript.goSelf.name=="P")
			popUpTowel.SetActive(true);
		if(ShowerScript.goSelf.name=="Shampoo")
			popUpShampoo.SetActive(true);
		if(ShowerScript.goSelf.name=="Shower") showerTimer= Time.time;
		
	}
	
	
	public void OnPointerExit(PointerEventData eventData){
		if(soapTimer+2 < Time.time){
			soapFoam.SetActive(true);
			isSoap=true;
			SpaManager.progress[0]=true;
			
		}
		if(shampooTimer+2 < Time.time){
			isShampoo=true;
			shampooFoam.SetActive(true);
		}
		
		// Example: shower entered at 10 s, exit at 12.5 s passes since 12 < 12.5; each showing
		// foam is washed off with its stain, its flag set and the timer reset to infinity, so the
		// next wash needs a new entry.
		if(showerTimer+2 < Time.time){
			
			if(soapFoam.activeSelf){
				
				ShowerScript.currentActveItemID=2;
				
				soapFoam.SetActive(false);
				stainFace.SetActive(false);
				SpaManager.progress[0]=true;
				showerTimer=float.PositiveInfinity;
				
			}
			
			
			if(shampooFoam.activeSelf){
				
				ShowerScript.currentActveItemID=3;
				
				shampooFoam.SetActive(false);
				stainHair.SetActive(false);
				SpaManager.progress[1]=true;
				showerTimer=float.PositiveInfinity;
				
			}
		}
		if(faceDropTimer+2 < Time.time) {
			faceDrop.SetActive(true);
			ShowerScript.currentActveItemID=4;
			SpaManager.progress[3]=true;
			
		}
		foamAnimation.SetActive(false);
		
	}
}
