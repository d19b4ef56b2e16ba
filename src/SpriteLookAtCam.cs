/*
 * Turns the object every physics step to face the main camera.
 */
using UnityEngine;

public class SpriteLookAtCam : MonoBehaviour {
    void FixedUpdate()
    {
        transform.LookAt(Camera.main.transform.position, -Vector3.left);
    }
}
