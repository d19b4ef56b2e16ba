using UnityEngine;

public class DisableMeAfterSec : MonoBehaviour {
	private float startTime;
	public float AfterTime = 5.0f;

	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}

	// Update is called once per frame
	void Update () {

		// Time.time is scaled time, so this countdown also stops while the game is paused.
		if(Time.time - startTime >AfterTime){
			this.transform.gameObject.SetActive(false);
		}
	}
}
