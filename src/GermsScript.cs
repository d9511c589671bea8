/*
 * A germ that jumps to a random spot every 3 s after a 2 s start; clicking hides it, and the third
 * counted click hides the parent, plays effects and sets DentistManager.progress[1].
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GermsScript : MonoBehaviour , IPointerClickHandler{
	
	public Image bar;
	public Sprite[] sprt;
	/// <summary>
	/// Static, so every germ adds to one count, which also picks the bar sprite.
	/// </summary>
	static int clicks=0;
	// Use this for initialization
	void Start () {
		clicks=0;
		InvokeRepeating("Reposition",2,3);

	}
	
	// Update is called once per frame
	void Update () {
		bar.sprite=sprt[clicks];
	
	}
	
	public void OnPointerClick( PointerEventData eventData ){
		clicks++;
		print(clicks);
		AudioHandler.ado.PlayerA(32);
		if(clicks==3) {
		
			transform.parent.gameObject.SetActive(false);
			AudioHandler.ado.PlayerA(0);
			AudioHandler.ado.AnimateA(2);
			DentistManager.progress[1]=true;	
		}
		gameObject.SetActive(false);
		
	}
	

	
	void Reposition(){
		float x=Random.Range(-240f,240f);
		float y=Random.Range(-330f,250f );
		
		RectTransform rect= transform as RectTransform;
		rect.localPosition=new Vector3(x,y,0);
		
	}
}
