/*
 * Spawns rows of portals ahead of the player. A trigger BoxCollider on this object sits
 * colliderOfsetRight ahead of the generation point. When a Player-tagged collider enters it,
 * PortalCountPerOne portals are placed, and both the point and the trigger move forward by one
 * row.
 */
using UnityEngine;

public class WallGenerator : MonoBehaviour 
{
    
    public GameObject OnePortalPrefab;
    Vector3 CurrentGenerationPoint = new Vector3(0f, 0f, 0f);
	public static WallGenerator instance;
    
    BoxCollider collider;
	public float colliderOfsetRight = 10.0f;

    public float UpDownRandome = 1.0f;
    public float LeftRandome = 1.0f;
    public float StepSizeWidth = 1.0f;

    public int PortalCountPerOne = 5;

    void GeneratePortals()
    {
        if (OnePortalPrefab == null)
        {
            Debug.LogError("Prefab portal not seted");
            return;
        }

        Debug.Log("Generate portals");


        for (int i = 0; i < PortalCountPerOne; i++)
        {
            float up = Random.Range(-UpDownRandome, UpDownRandome);
            // Portals are spaced StepSizeWidth apart plus random jitter. For example, with 5
            // portals and a width of 1 at x=10, they land near x=10 to 14 at random heights within
            // ±UpDownRandome.
            float left = Random.Range(-LeftRandome, LeftRandome) + StepSizeWidth * i;
            Vector3 pos = new Vector3(CurrentGenerationPoint.x + left, up, 0f);
            GameObject o = Instantiate(OnePortalPrefab, pos, Quaternion.Euler(Vector3.forward)) as GameObject;
            DisableMeAfterSec dis =o.AddComponent<DisableMeAfterSec>() ;
            dis.AfterTime = 30.0f;
           
        }

        MoveGenerationPoint();
    }

    void MoveGenerationPoint()
    {
        Debug.Log("move gen point current = " + CurrentGenerationPoint);
    	// One row spans StepSizeWidth * PortalCountPerOne, so 5 × 1 moves x from 10 to 15; y and z
    	// reset to 0.
    	CurrentGenerationPoint = new Vector3(CurrentGenerationPoint.x + StepSizeWidth * PortalCountPerOne, 0f, 0f);
		// collider.transform is this object's own transform, so the whole generator moves forward
		// with it.
		collider.transform.position = CurrentGenerationPoint + new Vector3 (colliderOfsetRight, 0f, 0f);
	}


	void Awake()
	{
		instance = this;
	}

    // Use this for initialization
    void Start()
    {
        CurrentGenerationPoint = transform.position;
		collider = transform.GetComponent <BoxCollider> ();
		collider.transform.position = CurrentGenerationPoint + new Vector3 (colliderOfsetRight, 0f, 0f);
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("wallgen: " + other.name);

        if (other.tag == "Player")
        {
            GeneratePortals();
        }

    }

}
