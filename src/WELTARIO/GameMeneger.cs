using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace WELTARIO
{
	public class Game : MonoBehaviour {

		//Game logic
		private static float currentTimeScale=1.0f;

		/// <summary>
		/// Records the current time scale so that UnPause can bring it back. Call UnPause before
		/// calling Pause again, because a second call would record 0 as the scale to restore.
		/// </summary>
		public static void Pause(){

			currentTimeScale = Time.timeScale;
			Time.timeScale = 0.0f;
		
		}


		public static void UnPause(){
			Time.timeScale = currentTimeScale;
		}

		//////////
		//save data

		public static void SaveData(string fileName,string data)
		{
			string platformPath =  CheckPlatform();
			Debug.Log ("DATA : perpare to write");

			TouchUnlockFile(fileName);

			string totalPath = platformPath + fileName;
			File.WriteAllText(totalPath, data);
		}

		public static string GetSaveDataPath()
		{
			return  CheckPlatform();
		}

		public static void SavePNG(string fileName, Texture2D tex)
		{
			string platformPath =  CheckPlatform();
			string totalPath = platformPath + fileName;
			// Encode the texture before the Destroy below, because its pixels must still exist at
			// this point.
			byte[] bytes = tex.EncodeToPNG();
			//clear assets
			Destroy(tex);
			Debug.Log ("DATA : perpare to write png in path="+totalPath);
			TouchUnlockFile(fileName);
			File.WriteAllBytes(totalPath, bytes);
		}


		public static string ReadData(string fileName)
		{
			string platform =  CheckPlatform();
			TouchUnlockFile(fileName);
			string totalPath = platform + fileName;
			Debug.Log ("DATA prepare to read in path:"+totalPath);
		
			return File.ReadAllText(totalPath);
		}

		private static void TouchUnlockFile(string fileName)
		{
			string platformPath = CheckPlatform();
			if (platformPath != string.Empty)
			{
				Directory.CreateDirectory(platformPath);
			}
			if (!File.Exists(platformPath + fileName))
			{
				File.WriteAllText(platformPath + fileName, string.Empty);
			}
		}

		//PATHS

		//Platform keeper path
		private static string CheckPlatform()
		{
			
			switch (Application.platform)
			{
			case RuntimePlatform.IPhonePlayer:
				return SetPlatformIOS();
			case RuntimePlatform.Android:
				return SetPlatformAndroid();
			case RuntimePlatform.WindowsEditor:
			case RuntimePlatform.OSXEditor:
				return SetPlatformUnityEditor();
			case RuntimePlatform.WindowsPlayer:
				return SetPlatformWindowsPC();
			default:
				return  string.Empty;
				
			}
		}


		//IOS realization


		private static string SetPlatformIOS()
		{
			//write
			string dataPath = Application.dataPath.Substring(0,Application.dataPath.LastIndexOf('/'));
			Debug.Log("platform is IOS");
			Debug.LogError("IOS not REALIZED");
			// dataPath above is Application.dataPath cut at its last '/', so "/x/App/Data" becomes
			// "/x/App" and Saves sits next to the data folder. The path must contain a '/' or
			// Substring throws.
			string setPath = dataPath +"/Saves/"; 
			return setPath;
		}
		
		

		private static string SetPlatformAndroid()
		{
			
			//write
			string dataPath = Application.persistentDataPath;
			Debug.Log("platform is Android");
			string setPath = dataPath +"/Saves/"; 
			return setPath;
		}
		
		//Unity editor realization
		private static string SetPlatformUnityEditor()
		{
			
			Debug.Log("platform is Editor");
			// In the editor, Application.dataPath is the project's Assets folder, so Saves ends up
			// inside the project.
			string dataPath =  Application.dataPath;
			
			string setPath = dataPath + "/Saves/"; 
			return setPath;
		}
		
		//Platform windows
		private static string SetPlatformWindowsPC()
		{
			Debug.Log("platform is windows PC");
			
			string dataPath = Application.dataPath;
			
			string setPath = dataPath + "/Saves/"; 
			return setPath;
		}
	}

	public class Cam : MonoBehaviour {

		public static  Texture2D screenShot;
		/// <summary>
		/// Run this with StartCoroutine. ReadPixels has to wait for the end of the frame so that
		/// rendering is finished. It captures the bottom-left half width and quarter height, so a
		/// 1920x1080 screen gives 960x270.
		/// </summary>
		public static IEnumerator ScreenShot()
		{
			
			Texture2D tex = new Texture2D(Screen.width/2, Screen.height/4, TextureFormat.RGB24, false);
			yield return new WaitForEndOfFrame();
			tex.ReadPixels(new Rect(0, 0, Screen.width/2, Screen.height/4), 0,0);
			tex.Apply();
			// SavePNG destroys the texture it is given, so it gets a copy and screenShot keeps tex.
			Game.SavePNG("screenshot.png",Instantiate(tex));
			screenShot = tex;
		}
	}


/// /////////////
// transform tools
public class Trans : MonoBehaviour {

	
	
	// ************  TRANSFORM HELPER FUNCTION  ************ //
	//
	// parameters(GameObject) - returns(List<Transform>)
	// type: Getter
	//
	// return list of the childs at forObj
	//
	// parameters forObj - object who will be searched
	// returns childs - array who contains the child objects 
	//
		public static List<Transform> GetChilds(GameObject forObj)
		{
				//creating list wich hold objects
				List<Transform> childs = new List<Transform>();
				//process all the childs of forObj
				foreach (Transform child in forObj.transform)
				{
					//each child adding in the list
					childs.Add(child);
				}
				//return the list
				return childs;
		}
		
	// ************ TRANSFORM HELPER FUNCTION  ************ //
	//
	// parameters(GameObject) - returns(void)
	// type: Other
	//
	// kill all the childs of the forObj
	//
	// parameters forObj - object for killed childs
	//
		public static void KillChilds(GameObject forObj)
		{
				//gets the childs of the object
				List<Transform> childs = GetChilds(forObj);

				// Loop over the copied list, not the transform itself. Destroy only takes effect
				// at the end of the frame, so the children are still present during this loop.
				foreach(Transform child in childs)
				{
						//destroy child object
						Destroy(child.gameObject);
				}
		}

		public static Transform GetClickedTransform(int layermask)
		{
		
				RaycastHit hitInfo;
				// Camera.main needs a camera tagged MainCamera, otherwise it is null.
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					
								Debug.DrawRay(ray.origin, ray.direction*10, Color.yellow);
								// Returns the first collider on the mask's layers within 100 units
								// of the cursor ray, or null when nothing is hit.
								if(Physics.Raycast(ray, out hitInfo, 100.0f, layermask))
								{
										return hitInfo.transform;
								}
								else{Debug.Log("not hited obj");}

		return null;
		}
	
	
	
}//classEND
}
