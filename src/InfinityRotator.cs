using UnityEngine;

public class InfinityRotator : MonoBehaviour {
	/// <summary>
	/// Rotate assigned GO form inspector
	/// </summary>

	//Current object to rotate
	public GameObject ObjectToRotate;
	
	//side rotation bools
	public bool x =true;
	public bool y =true;
	public bool z =true;
	//axis rotation speed
	public float xSpeed =1f;
	public float ySpeed =1f;
	public float zSpeed =1f;

	/// <summary>
	/// ///rotate methods
	/// </summary>
	private void RotateX(){
		// Speeds are in degrees per second because they are scaled by deltaTime. A speed of 90
		// gives a quarter turn each second.
		ObjectToRotate.transform.Rotate(xSpeed*Time.deltaTime,0,0);
	}
	private void RotateY(){
		ObjectToRotate.transform.Rotate(0,ySpeed*Time.deltaTime,0);
	}
	private void RotateZ(){
		ObjectToRotate.transform.Rotate(0,0,zSpeed*Time.deltaTime);
	}
	//modificator logic
	private void RotateObject(){
		//if setted current object mode
		if(ObjectToRotate){
			// The enabled axes are applied one after another on each frame. Leaving ObjectToRotate
			// empty logs an error every frame.
			if(x){
				RotateX();  
			}//x
			if(y){
				RotateY();
			}//y
			if(z){
				RotateZ();
			}//z
		}//if obj
		else{Debug.LogError ("obj == null");} //OBJdebug
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RotateObject();	
	}
}
