/*
 * Drives the in-game pause and game-over screens through the static inst set in Awake. Showing
 * either window pauses WELTARIO.Game, enables the Blur component on mainCam, makes MyInput ignore
 * clicks and hides the pause button, and hiding reverses each step. Start runs both hide paths, so
 * the scene opens unpaused with both windows closed and the blog link hidden. Game over also sets
 * the blog link and social buttons from GameLogic and saves the scores.
 */
using UnityEngine;


public class UIGamePlay : MonoBehaviour 
{
    public static UIGamePlay inst;
	public GameObject wndPause;
	public GameObject wndGameOver;
	public GameObject linkToBlog;
	public GameObject BtnPause;
    public GameObject mainCam;
    public GameObject socialsBTNS;
    void Awake()
    {
        inst = this;
    }

    public void GotoBlog()
    {
        Application.OpenURL("http://studio-blog.example/");
    }

	public void CheckBlogLink()
	{
		if(linkToBlog)
		{
			// The link shows only for scores strictly above 20000; a score of exactly 20000 keeps
			// it hidden.
			if(GameLogic.instance.GetScores() > 20000)
				ShowLinkDblog();
			else
				HideLinkDblog();
		}
		else
			Debug.LogError("link blog null");
	}

	void HideLinkDblog()
	{
		linkToBlog.SetActive(false);
	}

	void ShowLinkDblog()
	{
        linkToBlog.SetActive(true);
	}

	void HideBtnPause()
	{
		if (BtnPause) 
		{
			BtnPause.SetActive(false);
		}
	}
    void ShowBtnPause()
    {
        if (BtnPause)
        {
            BtnPause.SetActive(true);
        }
    }

	void Blur()
	{
        if (mainCam)
        {
            // mainCam must carry a Blur component for this line to work.
            mainCam.GetComponent<Blur>().enabled = true;
        }
        else
        {
            Debug.LogError("cam null");
        }
	}

	void UnBlur()
	{
        if (mainCam)
        {
            mainCam.GetComponent<Blur>().enabled = false;
        }
        else
        {
            Debug.LogError("cam null");
        }
	}

	public void PauseShow()
	{
		Debug.Log("show pause");
		if (wndPause)
		{
            wndPause.SetActive(true);
            WELTARIO.Game.Pause();
			Blur ();
			MyInput.inst.IgnoreClicks(true);
			HideBtnPause();
				return;
		}
		Debug.LogError ("pause null");
	}

	public void PauseHide()
	{
		Debug.Log("hide pause");
		if (wndPause)
		{
            WELTARIO.Game.UnPause();
			wndPause.SetActive(false);
			UnBlur ();
			MyInput.inst.IgnoreClicks(false);
            ShowBtnPause();
			return;
		}
		Debug.LogError ("pause null");
	}

    public void GameOverShow()
    {
        Debug.Log("game over show");
        // This runs before the null check on wndGameOver, so the blog link is updated even when
        // the window is missing.
        CheckBlogLink();
        if (wndGameOver)
        {
            // The social share buttons appear only when this run set a new record.
            if (GameLogic.instance.CheckForNewrecord())
            {
                if (socialsBTNS)
                {
                    socialsBTNS.SetActive(true);
                }
                else
                {
                    Debug.LogError("socialsBTNS is null");
                }
            }
            else
            {
                if (socialsBTNS)
                {
                    socialsBTNS.SetActive(false);
                }
                else
                {
                    Debug.LogError("socialsBTNS is null");
                }
            }

            // Scores are saved on every game over, whether or not a record was set.
            GameLogic.instance.SaveScores();
            WELTARIO.Game.Pause();
            wndGameOver.SetActive(true);
            MyInput.inst.IgnoreClicks(true);
            Blur();
            HideBtnPause();

                return;
        }
        Debug.LogError("gameover null");
    }

	public void GameOverHIde()
	{
		Debug.Log("game over hide");
		if (wndGameOver)
		{
            WELTARIO.Game.UnPause();
            
            wndGameOver.SetActive(false);
			MyInput.inst.IgnoreClicks(false);
			UnBlur ();
            ShowBtnPause();
			return;
		}
		Debug.LogError ("pause null");
	}

    public void Twitt()
    {
        Debug.Log("Twitt");

        // Shares the current score as text; WELTARIOSocial handles the post and may ask for a
        // login first.
        WELTARIOSocial.inst.TwitterPostWithImage(GameLogic.instance.GetScores().ToString());

    }

    public void FB()
    {
        Debug.Log("face book");
    }

    public void GooglePlayeVote()
    {
        Debug.Log("google vote");
    }

	public void ExitGame ()
	{
		Debug.Log("pressed exit");
		Application.Quit();
	}

	public void RetryGame()
	{
        // Both PauseShow and GameOverShow leave WELTARIO.Game paused while their buttons are in
        // use, so retry unpauses first.
        WELTARIO.Game.UnPause();
		Debug.Log("pressed retry");
		Application.LoadLevel ("Scene_GamePlay");
	}
	// Use this for initialization
	void Start ()
	{
		// Each hide call also unpauses the game, restores clicks and shows the pause button, which
		// gives a known starting state.
		PauseHide();
		GameOverHIde();
		UnBlur();
		HideLinkDblog();
	}
}
