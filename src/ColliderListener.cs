using UnityEngine;

public class ColliderListener : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	/// <summary>
	/// Only the player counts here: a "Succes" trigger shows the effect and adds a success, and a
	/// "Fail" trigger crashes the player.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.tag=="Player" && this.transform.tag=="Succes" ){
			SuccesEffects.instance.Show(this.transform.position);
			GameLogic.instance.AddSucces();
		}

		if(other.tag=="Player" && this.transform.tag=="Fail" ){
			PlayerCtrl.instance.PlayerCrush();
		}
	}
}
