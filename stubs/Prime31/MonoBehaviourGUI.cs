// Stand-in of Prime31's MonoBehaviourGUI, the base class of its demo scripts; it adds nothing here.
using UnityEngine;

namespace Prime31
{
	public class MonoBehaviourGUI : MonoBehaviour
	{
	}
}
