/*
 * Sends each left mouse press to PlayerCtrl.instance.Flapp unless IgnoreClicks(true) has turned
 * clicks off. The static inst lets other scripts reach it.
 */
using UnityEngine;

public class MyInput : MonoBehaviour {
	public static MyInput inst;

	bool isClickIgnored=false;


	void Awake(){
		inst = this;
	}

	// Use this for initialization
	void Start () {
		IgnoreClicks(false);
	}

	
	public  void IgnoreClicks(bool value){
		isClickIgnored = value;
	}

	
	void Update () {

		if(isClickIgnored)return;

		if(Input.GetMouseButtonDown(0)){
			PlayerCtrl.instance.Flapp();
		}

	}
}
