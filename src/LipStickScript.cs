/*
 * While hovered, a repeating call every 0.02 s steps the lip and bar images by time since entry;
 * leaving cancels it and a new entry restarts the timing. After 3 s it shows stage 3, then 1.5 s
 * later sets ManagerSceneKittenCare.progress[2] and hides the parent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LipStickScript : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler {

	public Sprite[] upper;
	public Sprite[] bar;
	public Image upperImage;
	public Image barImage;
	private float time;
	private float referenceTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnPointerEnter(PointerEventData eventData){
		print("BBenter");
	 
		print("enter");
		referenceTime=Time.time;
		// Polls every 0.02 s until the pointer leaves or the last stage is reached.
		InvokeRepeating("SpriteChanger",0f,.02f);
	}
	
	void SpriteChanger(){
		time=Time.time;
 

		// Between 2 s and 3 s, or at exactly 1 s, no branch matches, so the images keep their last
		// stage.
		if(time<referenceTime+1){
			upperImage.sprite=upper[1];
			barImage.sprite=bar[1];
			
		}
		else if(time>referenceTime+1 && time <referenceTime+2 ){
			barImage.sprite=bar[2];
			upperImage.sprite=upper[2];

		}
		else if(time>referenceTime+3 ){
			upperImage.sprite=upper[3];
			barImage.sprite=bar[3];
			CancelInvoke("SpriteChanger");
			Invoke("DeActive",1.5f);
		}
		
		
	}
	
	
	void DeActive(){

		ManagerSceneKittenCare.progress[2]=true;
		transform.parent.gameObject.SetActive(false);
		
		
	}
	
	public void OnPointerExit(PointerEventData eventData){
		CancelInvoke("SpriteChanger");
	}
}
