using UnityEngine;

namespace StartApp
{
	/// <summary>
	/// Declares no members, so attaching it adds nothing.
	/// </summary>
	public partial class StartAppWrapper : MonoBehaviour
	{
	}
}
