using UnityEngine;

public class SinMover : MonoBehaviour {
    public float amplitude = 0.5f;
    public float frequency = 0.5f;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Adds only this frame's change of amplitude·sin(2π·frequency·t), so other moves of
        // localPosition are kept.
        transform.localPosition += amplitude *
            (Mathf.Sin(2f * Mathf.PI * frequency * Time.time)
            - Mathf.Sin(2f * Mathf.PI * frequency * (Time.time - Time.deltaTime)))
            * transform.up;
    }
}
