/*
 * Plays one of a fixed set of clips after a delay. audioClipSound stores an index and schedules
 * audioplaysound with Invoke, which maps indices 0 through 12 to the public clips and plays the
 * match once on the attached audio source.
 */
using UnityEngine;

public class audioPlay : MonoBehaviour {
	public AudioClip tweezerCotton;
	public AudioClip xrayClip;
	public AudioClip injectionClip;
	public AudioClip infectionCleanerClip;
	public AudioClip clampToolSound;
	public AudioClip bonefillingClip;
	public AudioClip stitchesClip;
	public AudioClip bandageClip;
	public AudioClip kneeJointClip;
	public AudioClip buttonTap;
	public AudioClip PieceInPlate;
	public AudioClip boneRemove;
	public AudioClip stappleClip;
	/// <summary>
	/// Shared between the two methods. A second audioClipSound call before the first delay ends
	/// overwrites it, so both scheduled plays use the later index.
	/// </summary>
	int number;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void audioClipSound(int no,float delay){
		number=no;
		Invoke("audioplaysound", delay);
	}
	/// <summary>
	/// An index outside 0 to 12 plays nothing.
	/// </summary>
	public void audioplaysound(){
		if(number==0){
			audio.PlayOneShot(tweezerCotton);
		}
		else if(number==1){
			audio.PlayOneShot(xrayClip);
		}
		else if(number==2){
			audio.PlayOneShot(injectionClip);
		}
		else if(number==3){
			audio.PlayOneShot(infectionCleanerClip);
		}
		else if(number==4){
			audio.PlayOneShot(clampToolSound);
		}
		else if(number==5){
			audio.PlayOneShot(bonefillingClip);
		}
		else if(number==6){
			audio.PlayOneShot(stitchesClip);
		}
		else if(number==7){
			audio.PlayOneShot(bandageClip);
		}
		else if(number==8){
			audio.PlayOneShot(kneeJointClip);
		}
		else if(number==9){
			audio.PlayOneShot(buttonTap);
		}
		else if(number==10){
			audio.PlayOneShot(PieceInPlate);
		}
		else if(number==11){
			audio.PlayOneShot(boneRemove);
		}
		else if(number==12){
			audio.PlayOneShot(stappleClip);
		}
	}
}
