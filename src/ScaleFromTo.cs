/*
 * Grows the object's uniform scale from Scalefrom toward ScaleTo each frame, and stops updating
 * once the value passes ScaleTo.
 */
using UnityEngine;

public class ScaleFromTo : MonoBehaviour 
{
    public float Scalefrom;
    public float ScaleTo = 5.0f;
    public float Speed = 1.0f;
    float currentScale;
    bool isFinished;
    // Use this for initialization
    void Start()
    {
        currentScale = Scalefrom;
        transform.localScale = new Vector3(currentScale, currentScale, currentScale);
    }

    // Update is called once per frame
    void Update()
    {
        if (isFinished == false)
        {
            // The lerp aims at ScaleTo + 0.2 so the value can actually pass ScaleTo. For example,
            // growing from 0 toward 5, the value approaches 5.2, so the check below eventually
            // fires.
            currentScale = Mathf.Lerp(currentScale, ScaleTo + 0.2f, Time.deltaTime * Speed);
            if (currentScale > ScaleTo)
            {
                isFinished = true;
            }
            transform.localScale = new Vector3(currentScale, currentScale, currentScale);
        }
    }
}
