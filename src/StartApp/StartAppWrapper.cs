using UnityEngine;

namespace StartApp
{
	/// <summary>
	/// Its members are in the ad network's stand-in, stubs/StartApp/.
	/// </summary>
	public partial class StartAppWrapper : MonoBehaviour
	{
	}
}
