/*
 * Each tooth plays a wrench animation on hover and, on first hover, falls after about 2 s, then
 * shows its final image and counterpart and adds to a shared static count. At 2, each active
 * tooth's Update marks DentistManager.progress[3], plays effects and hides its grandparent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TeethScript : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler {
	public Animator anim;
	public GameObject CounterPart;
	public Image tUpperFinal;
	public static int done=0;
	private bool isFalling;
	// Use this for initialization
	void Start () {
		done=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(done>=2) {
			DentistManager.progress[3]=true;
			AudioHandler.ado.PlayerA(0);
			AudioHandler.ado.AnimateA(3,new Vector3( -2.2f, 0,0));
			AudioHandler.ado.AnimateA(3,new Vector3(2.2f,0,0));
		
		
			transform.parent.parent.gameObject.SetActive(false);

		}

	}
	
	public void OnPointerEnter(PointerEventData eventData){
		anim.Play("Rench");
		// isFalling is never cleared, so each tooth falls once; later hovers only replay the
		// animation.
		if(isFalling) return;
		isFalling=true;
		StartCoroutine(FallAfterDelay());
	}
	
	IEnumerator FallAfterDelay(){
		yield return new WaitForSeconds(1.99f);
		StartCoroutine(Fall());
	}
	
	IEnumerator Fall(){
		float time =0;
		while(time<=1.5f) {
			time+=Time.deltaTime;
			// Moves 5·deltaTime of the way toward 100 units lower each frame, about 8.3 units per
			// frame at 60 fps, for 1.5 s.
			transform.localPosition=Vector3.Lerp(transform.localPosition,transform.localPosition-new Vector3(0,100,0),Time.deltaTime*5);
			yield return null;
		}

		tUpperFinal.color=new Color(1,1,1,1f);
		done++;
		print("done\t"+done);
		CounterPart.SetActive(true);
	}
	
	
	
	public void OnPointerExit(PointerEventData eventData){
		anim.Play("New State");
	}
}
