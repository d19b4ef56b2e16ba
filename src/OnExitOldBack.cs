using UnityEngine;

public class OnExitOldBack : MonoBehaviour {
	/// <summary>
	/// Это мешает двери при движении в точку старта, если противоположную стену нас отпускает из колайдера, 
	/// 1 даёт запрос на прыжок ввпер (смещение трансформа), смещаем "контейнер" с дверями в нужную сторону
	/// </summary>
	public GameObject 		myRoot;
	private bool 	isInverted;
	private float 	moveValue = 150.0f; //value for move Root game object

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Any collider leaving this trigger counts, because no tag is checked. Each exit moves myRoot
	/// 150 units along local Z, or back 150 units when isInverted is set.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		float value = moveValue;
		if (isInverted){
			value = -moveValue;
		}

		if(myRoot){
			//jump root
			myRoot.transform.localPosition += new Vector3(0.0f,0.0f,value);
			Debug.Log("move to ="+value);
		}else{
			Debug.LogError("my root not seted");
		}
	}
}
