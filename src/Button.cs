/*
 * When this object's collider is clicked, spawns effectToPlay at effectPos, unrotated, after a
 * 0.4-second delay.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour {

	public Transform effectToPlay;
	public  Vector3 effectPos;

	void OnMouseDown(){
		StartCoroutine( PlayEffect());

	}

	IEnumerator PlayEffect(){
		yield return new WaitForSeconds(0.4f);
		Instantiate(effectToPlay, effectPos, Quaternion.identity);
	}
}
