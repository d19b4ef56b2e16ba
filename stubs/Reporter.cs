// Stand-in of the Reporter in-game log console: it keeps the lines logged through Debug, and each
// OnGUIDraw pass shows those logged since the last one. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public List<string> shown = new List<string>();
	List<string> logged = new List<string>();

	void Awake()
	{
		Application.logMessageReceived += (condition, stackTrace, type) => logged.Add(condition);
	}

	public void OnGUIDraw()
	{
		shown.AddRange(logged);
		logged.Clear();
	}
}
