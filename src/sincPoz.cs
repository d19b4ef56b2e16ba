using UnityEngine;

public class SincPoz : MonoBehaviour {
    public GameObject sincObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies world position only; rotation and scale stay this object's own.
        transform.position = sincObj.transform.position;
	}
}
