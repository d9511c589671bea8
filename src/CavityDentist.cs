/*
 * Hovering runs a coroutine that steps the tooth and bar sprites by hover time accumulated in
 * time; leaving stops it, and since time is never reset, a new hover skips stages already passed.
 * The last stage marks DentistManager.progress[0], plays sounds and an effect, and hides the
 * parent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CavityDentist : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler {
	
	public Sprite [] toothFill;
	public Sprite [] barSprites;
	public Image image;
	public Image bar;
	public Image toothHealty;
	private float time;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnPointerEnter(PointerEventData eventData){
		StartCoroutine ("ChangeSprite");
	}
	
	/// <summary>
	/// Stages are under 1 s, 1–3 s and 3–4.5 s of hover. Hiding the parent stops this object's
	/// coroutines, so the last block runs once.
	/// </summary>
	IEnumerator ChangeSprite(){
		while(time<1) {
			time+=Time.deltaTime;
			image.sprite=toothFill[0];
			bar.sprite=barSprites[0];
			yield return null;
		}
		while(time<3) {
			time+=Time.deltaTime;
			image.sprite=toothFill[1];
			bar.sprite=barSprites[1];
			yield return null;
		}
		while(time<4.5f) {
			time+=Time.deltaTime;
			image.sprite=toothFill[2];
			bar.sprite=barSprites[2];
			DentistManager.progress[0]=true;
			toothHealty.color=new Color(1,1,1,1f);
			AudioHandler.ado.PlayerA(0);
			transform.parent.gameObject.SetActive(false);
			AudioHandler.ado.PlayerA(35);
			AudioHandler.ado.AnimateA(2);
			DentistManager.progress[0]=true;
			yield return null;
		}
	}
	
	public void OnPointerExit(PointerEventData eventData){
		StopCoroutine ("ChangeSprite");
	}
}
