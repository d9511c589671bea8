/*
 * Start plays the paste animation with the background hidden; ResetR, 2.5 s later, shows the
 * filled brush and background and allows brushing. Hovering loops a sound and steps the upper and
 * lower teeth by time since entry; leaving stops both and a new entry restarts timing. After 3 s
 * DeActive runs once, hiding the grandparent and marking DentistManager.progress[2].
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ToothBrush : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler {
	public Sprite[] upper;
	public Sprite[] lower;
	public Sprite[] brushFill;
	public Image upperImage;
	public Image lowerImage;
	public Image brush;
	public Animator anim;
	private float time;
	private float referenceTime;
	private bool complete;
	private bool isPasteReady;
	private Transform bg;
	// Use this for initialization
	void Start () {
		complete=false;
		anim.Play("ToothBrushAnimation");
		Invoke("ResetR",2.5f);
		bg=transform.parent;
		bg.gameObject.SetActive(false);
	}
	void ResetR(){
		anim.Play("New State");
		brush.sprite=brushFill[0];
		isPasteReady=true;
		bg.gameObject.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnPointerEnter(PointerEventData eventData){
		print("BBenter");
		// Ignored until ResetR has run and after completion, so a finished brush cannot restart.
		if(complete || !isPasteReady) return;
		print("enter");
		AudioHandler.ado.PlayerA(19,true);
		referenceTime=Time.time;
		InvokeRepeating("SpriteChanger",0f,.02f);
	}
	
	void SpriteChanger(){
		time=Time.time;
		
		
		// Example: entered at 5 s; stage 1 until 6 s, stage 2 from 6 to 7 s, no change from 7 to 8
		// s, stage 3 after 8 s.
		if(time<referenceTime+1){
			upperImage.sprite=upper[1];
			lowerImage.sprite=lower[1];
			
		}
		else if(time>referenceTime+1 && time <referenceTime+2 ){
			upperImage.sprite=upper[2];
			lowerImage.sprite=lower[2];
			
		}
		else if(time>referenceTime+3 ){
			upperImage.sprite=upper[3];
			lowerImage.sprite=lower[3];
			complete=true;
			// Polling stops here, so DeActive is queued once.
			CancelInvoke("SpriteChanger");
			Invoke("DeActive",1.5f);
		}
		
		
	}
	
	
	void DeActive(){

		AudioHandler.ado.StopA();
		AudioHandler.ado.PlayerA(34);
		AudioHandler.ado.AnimateA(2);
		transform.parent.parent.gameObject.SetActive(false);
		DentistManager.progress[2]=true;
		
	}
	
	public void OnPointerExit(PointerEventData eventData){
		AudioHandler.ado.StopA();
		CancelInvoke("SpriteChanger");
	}
}
