using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class to control all audio and play clips from any where
/// </summary>
public class AudioHandler : MonoBehaviour {
	// Only once instance
	public static AudioHandler ado;

	// Array of clips
	public AudioClip [] clips;
	
	// Array of animation
	public GameObject [] animat;

	/// <summary>
	/// Sets the shared instance; calls to ado made before Awake get null.
	/// </summary>
	private void Awake(){
		// Make clas instance
		ado=this;
	}
    
    // Play a clip with the given loop setting
	public void PlayerA(int index, bool loop){
		// The clip starts before loop is set, so loop applies to the clip already playing.
		audio.clip=clips[index];
		audio.Play();
		audio.loop=loop;
	}


    // Play a clip once
	public void PlayerA(int index){
		audio.clip=clips[index];
		audio.Play();
		audio.loop=false;
	}

    // Stop the audio completely 
	public void StopA(){
		audio.Stop();
	}

    // Stop audio after comming function time 
	public IEnumerator StopAudio(float time){
		yield return new WaitForSeconds( time);
		audio.Stop();
	}
    // In case of appearing animation at a given position
	public void AnimateA(int index,Vector3 vec){
		Instantiate(animat[index],vec,Quaternion.identity);
	}
	// In case of appearing animation  on parent location
	public void AnimateA(int index ){
		Instantiate(animat[index],transform.position,Quaternion.identity);
	}


	
}
