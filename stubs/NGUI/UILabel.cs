// Stand-in of NGUI's UILabel: holds the text it would draw. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}
