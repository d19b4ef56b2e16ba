// Stand-in of the camera's blur image effect: a component the game enables and disables. Nothing is drawn.
using UnityEngine;

public class Blur : MonoBehaviour
{
}
