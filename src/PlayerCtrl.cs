/*
 * Moves the player forward every frame and pitches it about its x axis. A flap tilts it nose-up
 * until pitch passes -45 degrees, and then it tilts back down until it reaches 80. A crash freezes
 * the scores and takes a screenshot on a new record. It also stops particle emission, spawns the
 * crash prefab, halts movement and shows game over one second later. Awake sets the static
 * instance.
 */
using System.Collections;
using UnityEngine;

public class PlayerCtrl : MonoBehaviour
{
    private float CurrentGrad;
    public static PlayerCtrl instance;
    ParticleSystem myParcParticleSystem;

    public GameObject crushPlayerPrefab;
    bool isFlapp;
    bool isStopedMove;

    public float moveSpeed = 1f;
    public float DownGradSpeed = 1f;
    public float UpGradSpeed = 1f;

    public float flappMaxAngle = 45f;
    public float flappMinAngle = 90f;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        myParcParticleSystem = transform.GetComponent<ParticleSystem>();
    }

    public void PlayerCrush()
    {

        GameLogic.instance.FreeseScores();
        if (GameLogic.instance.CheckForNewrecord())
        {
			StartCoroutine(WELTARIO.Cam.ScreenShot());
        }
        if (myParcParticleSystem)
        {
            myParcParticleSystem.enableEmission = false;
        }

        if (crushPlayerPrefab)
        {
            Instantiate(crushPlayerPrefab, transform.position, Quaternion.identity);
        }

        // See GameOverAfterSec function.
        isStopedMove = true;
		StartCoroutine(GameOverAfterSec(1));
    }

    IEnumerator GameOverAfterSec(float sec)
    {
        yield return new WaitForSeconds(sec);
        UIGamePlay.inst.GameOverShow();
    }

    void UpGrad()
    {
        transform.Rotate(new Vector3(-10, 0, 0) * UpGradSpeed);
    }
    void DownGrad()
    {
    }
    

    /// <summary>
    /// Maps Unity's 0–360 euler value into -180..180, so 350 becomes -10 and upward tilt can be
    /// compared against -45.
    /// </summary>
    float getAngle(float angle)
    {
        if (angle > 180)
        {
            angle -= 360;
        }
        return angle;
    }

    void Update()
    {
        if (isStopedMove)
        {
            return;
        }

        CurrentGrad = getAngle(transform.eulerAngles.x);

        transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);

        if (isFlapp)
        {
            // This is a fixed step of UpGradSpeed degrees per frame, not scaled by Time.deltaTime.
            transform.Rotate(new Vector3(-1, 0, 0) * UpGradSpeed);

            if (CurrentGrad < -45)
            {
                isFlapp = false;
            }
        }
        else
        {
            if (CurrentGrad <= 80)
            {
                transform.Rotate(new Vector3(1, 0, 0) * DownGradSpeed);
            }
        }
    }

    public void Flapp()
    {
        Debug.Log("flapp");
        // The flag stays set until Update sees pitch below -45, so calling this again during a
        // flap changes nothing.
        isFlapp = true;
    }
}
