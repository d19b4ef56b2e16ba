/*
 * Posts the player's score to Twitter through TwitterPlugin, optionally with a saved screenshot.
 * Start initialises the plugin only when both consumer fields are filled in; otherwise every post
 * returns early. Each post sets one of two static flags to record which kind is pending. It then
 * posts at once if already logged in, or else opens the login dialog, whose success callback reads
 * those flags and replays the same post through inst.
 */
using UnityEngine;
using Prime31;
using System.IO;


public class WELTARIOSocial : MonoBehaviourGUI 
{
    public static WELTARIOSocial inst = null;
    /// <summary>
    /// These flags are static so that the static login callback can read them.
    /// </summary>
    static bool isTwitterInited;
    public string TwitterConsumer = string.Empty;
    public string TwitterSecret = string.Empty;

    public string currentScores = "999999";
    public string TwittertextMessage = "Hey! my scores: ";
    public string GooglePlayUrl = "http://url.com";
    public string hashTags = "#FlappyDots, #FluppyDotsScore, #AndroidFreeGame, #BeltaNo";
    string TwitterImagepath = string.Empty;
    static bool isTwitterPostText;
    static bool isTwitterPostWithPict;

	void Awake ()
    {
        inst = this;
	}

    string GetMesage()
    {
 

        // For example, a score of 150 yields the message text followed by "150", then the store
        // link and the hash tags, each on its own line.
        string msg =TwittertextMessage + currentScores + " \n " + GooglePlayUrl + " \n " + hashTags;
        return msg;
    }

	// Use this for initialization
	public void TwitterInit () 
    {
        if(TwitterConsumer == string.Empty || TwitterSecret == string.Empty)
        {
            Debug.LogError("TwitterConsumer ==  || TwitterSecret == ");
            isTwitterInited = false;
            return;
        }

        TwitterPlugin.Start(TwitterConsumer, TwitterSecret);
        isTwitterInited = true;
    }

    public static void TwitterLogout()
    {
        TwitterPlugin.Logout();
    }

    public static void TwitterLogin()
    {
        Debug.Log("showing twitter login dialog");
        TwitterPlugin.ShowLoginDialog(TwitterLoginSucceeded);
    }

    /// <summary>
    /// Sends the post that was waiting for the login.
    /// </summary>
    static void TwitterLoginSucceeded()
    {
        // At most one flag is set, because each post method clears the other; the replay reuses
        // the currentScores stored by the first attempt.
        if (isTwitterPostText)
        {
            inst.TwitterPost(inst.currentScores);
        }
        else if (isTwitterPostWithPict)
        {
            inst.TwitterPostWithImage(inst.currentScores);
        }
    }

    public void TwitterPost(string text)
    {
        if (isTwitterInited == false)
        {
            return;
        }
        // Unlike TwitterPostWithImage, this method stores the score only after the init check.
        currentScores = text;
        string message = GetMesage();
        Debug.Log("WELTARIOSocial.post prepare...");
        isTwitterPostWithPict = false;
        isTwitterPostText = true;
        if ( TwitterCheckLogin() )
        {
            TwitterPlugin.PostStatus(message, null);
            isTwitterPostText = false;
        }
        else
        {
            WELTARIOSocial.TwitterLogin();
        }
    }

    public void TwitterPostWithImage(string text)
    {
        currentScores = text;
        if (isTwitterInited == false)
        {
            Debug.LogError("Twitter initetd false");
            return;
        }
        string message = GetMesage();
        isTwitterPostWithPict = true;
        isTwitterPostText = false;
        if (TwitterCheckLogin())
        {
            Debug.Log("WELTARIOSocial.PostWihImage");
            // The screenshot must already exist at the save-data path; otherwise nothing is posted
            // and the pending flag stays set.
            TwitterImagepath = WELTARIO.Game.GetSaveDataPath() + "screenshot.png";

            if (System.IO.File.Exists(TwitterImagepath) == false)
            {
                Debug.LogError("file not Exist in path " + TwitterImagepath);
                return;
            }
            TwitterPlugin.PostStatus(message, File.ReadAllBytes(TwitterImagepath));
            isTwitterPostWithPict = false;
        }
        else
        {
            WELTARIOSocial.TwitterLogin();
        }
    }

    static bool TwitterCheckLogin()
    {
        bool loginRes = TwitterPlugin.IsLoggedIn();
        Debug.Log("Is logged in?: " + loginRes);
        
        return loginRes;
    }

    void Start()
    {
        TwitterInit();
    }
}
