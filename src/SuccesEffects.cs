/*
 * Spawns the effect prefab at a given position through the static instance, and logs an error when
 * the prefab is unassigned.
 */
using UnityEngine;

public class SuccesEffects : MonoBehaviour 
{
	public static SuccesEffects instance;
	public GameObject effect;
	void Awake()
	{
		instance = this;
	}
	public void Show(Vector3 pos)
	{
		if (effect)
						Instantiate (effect, pos, Quaternion.Euler (Vector3.forward));
				else
						Debug.LogError ("effect null");
		
	}


}
