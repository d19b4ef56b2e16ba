/*
 * Runs the main menu. On Start it reads the saved score through WELTARIO.Game.ReadData and shows
 * it in the label. It shows the blog link only when that score parses above 20000. The stored text
 * in currentScores is also what PostTweet shares.
 */
using UnityEngine;

public class UIRootMy : MonoBehaviour 
{
 
	public GameObject scoresLabel;
	public GameObject BlogLink;
	public UILabel scoresComponent;
	string currentScores = string.Empty;

	bool CheckBlogLinkToShow()
	{
		int scoresForshow = 20000;
		// currentScores stays empty when no score was saved, so the link stays hidden.
		if(currentScores == string.Empty)
			return false;

		int result = -1;
		try
		{
			// For example, "25000" returns true and "20000" returns false because the test is
			// strictly greater; a number too large for an int returns false.
			result = int.Parse(currentScores);
			if(result > scoresForshow)
				return true;
		}
		catch(System.OverflowException)
		{
			return false;
		}
		return false;
	}

	public void BlogLinkClick()
	{
		Application.OpenURL("http://studio-blog.example/");
	}

	public void ShowBlogLink()
	{
		if (BlogLink)
		{
			BlogLink.SetActive(true);
		}
		else
						Debug.LogError ("blog link null");
	}

	public void HideBlogLink()
	{
		if (BlogLink)
		{
			BlogLink.SetActive(false);
		}
		else
						Debug.LogError ("blog link null");
	}

	void SetScoresToGUI()
	{
		if(scoresComponent)
		{
            string scores = WELTARIO.Game.ReadData("Scores.txt");
			if(scores != string.Empty)
			{
				scoresComponent.text = "Scores: " + scores;
				currentScores = scores;
			}
			else
			{
				scoresComponent.text = "Scores: no played";
			}
		}
	}

	public void Play()
	{
		Application.LoadLevel ("Scene_GamePlay");
	}

	public void PostTweet()
	{
		Debug.Log("post tweet");
        WELTARIOSocial.inst.TwitterPostWithImage(currentScores);
	}

	public void PostFB()
	{
		Debug.Log("post FB");
	}

	public void Exit()
	{
		Application.Quit ();
	}

	void Start () 
	{
		SetScoresToGUI();

		if(CheckBlogLinkToShow())
		{
			ShowBlogLink();
		}
		else
		{
			HideBlogLink();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	   
	}
}
