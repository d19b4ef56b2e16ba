// Stand-in of Prime31's Twitter plug-in, a sign-in and posting service that is not rebuilt here:
// the login dialog succeeds at once, and each post is recorded and logged instead of sent.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class TwitterPlugin
	{
		public static List<KeyValuePair<string, byte[]>> posts = new List<KeyValuePair<string, byte[]>>();
		static string consumerKey;
		static bool loggedIn;

		public static void Start(string consumerKey, string consumerSecret)
		{
			TwitterPlugin.consumerKey = consumerKey;
		}

		public static bool IsLoggedIn()
		{
			return loggedIn;
		}

		/// <summary>
		/// Tells the listener once the user has logged in.
		/// </summary>
		public static void ShowLoginDialog(Action loginSucceeded)
		{
			if (string.IsNullOrEmpty(consumerKey))
			{
				Debug.LogError("twitter plug-in not started");
				return;
			}
			loggedIn = true;
			loginSucceeded();
		}

		public static void Logout()
		{
			loggedIn = false;
		}

		public static void PostStatus(string status, byte[] image)
		{
			posts.Add(new KeyValuePair<string, byte[]>(status, image));
			Debug.Log("twitter post: " + status + (image != null ? " with an image of " + image.Length + " bytes" : string.Empty));
		}
	}
}
