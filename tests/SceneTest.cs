using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in holds static state: one test at a time, each from a cleared scene, saving
// into a folder of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		Time.timeScale = 1;
		Application.levelToLoad = null;
		Application.quitRequested = false;
		Application.platform = RuntimePlatform.Android;
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	protected static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
		{
			Engine.Frame(1 / 60f);
		}
	}

	protected static T Make<T>(string name, Vector3 position) where T : Component, new()
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = position;
		return obj.AddComponent<T>();
	}
}
