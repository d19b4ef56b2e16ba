/*
 * Drives the gameplay scene by moving the player. Portals puts it into the wall generator's
 * trigger and Enter into the first active object with a tag, each followed by one frame for the
 * trigger to fire. Crash chains a success, a wait and a fail. started keeps Time.time at the start
 * of play for the score check.
 */
using System.IO;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

public class GamePlayTests : SceneTest
{
	const float frame = 1 / 60f;
	static float started;

	static Transform player
	{
		get { return PlayerCtrl.instance.transform; }
	}

	/// <summary>
	/// The host's gameplay scene, with the Player sent into WallGenerator's trigger.
	/// </summary>
	static void Portals()
	{
		Scenes.GamePlay();
		Run(frame);
		started = Time.time;
		player.position = WallGenerator.instance.transform.position;
		Run(frame);
	}

	static void Enter(string tag)
	{
		player.position = Engine.objects.First(obj => obj.active && obj.tag == tag).transform.position;
		Run(frame);
	}

	/// <summary>
	/// A success, then a crash after the given seconds, and the game-over window.
	/// </summary>
	static void Crash(float seconds)
	{
		Portals();
		Enter("Succes");
		Run(seconds);
		Enter("Fail");
		// 1.2 s outlasts the game-over delay, which the fail test places between 0.9 and 1.1 s.
		Run(1.2f);
	}

	static string Saved(string fileName)
	{
		return Application.persistentDataPath + "/Saves/" + fileName;
	}

	[Fact]
	public void PressPitchesUpThenDownWhileFlyingOn()
	{
		Scenes.GamePlay();
		Run(0.5f);
		float x = player.position.x;
		Input.PressMouseButton();
		Run(0.5f);
		// An eulerAngles.x of 300–315 is −60° to −45° about x while pressed; half a second later
		// it is expected back within 0–45.
		Assert.InRange(player.eulerAngles.x, 300, 315);
		Assert.True(player.position.x > x);
		x = player.position.x;
		Run(0.5f);
		Assert.InRange(player.eulerAngles.x, 0, 45);
		Assert.True(player.position.x > x);
	}

	[Fact]
	public void PlayerInGeneratorSpawnsPortalsAndMovesIt()
	{
		Portals();
		Assert.Equal(WallGenerator.instance.PortalCountPerOne, Engine.objects.Count(obj => obj.name == "Portal(Clone)"));
		Assert.Equal(110, WallGenerator.instance.transform.position.x, 3);
	}

	[Fact]
	public void SuccesAddsToScoreNarrowsAndShowsEffect()
	{
		Portals();
		Enter("Succes");
		// Moving away for a frame ends the first contact, so the second Enter counts as a new
		// entry.
		player.position = Vector3.zero;
		Run(frame);
		Enter("Succes");
		Assert.Equal(19, WallGenerator.instance.StepSizeWidth);
		Assert.Equal(2, Engine.objects.Count(obj => obj.name == "SuccesEffect(Clone)"));
		Run(1);
		// The score is expected to count two points per second since started, rounded.
		Assert.Equal(Mathf.RoundToInt((Time.time - started) * 2).ToString(), Scenes.scores.text);
	}

	[Fact]
	public void FailFreezesScoreStopsPlayerAndOpensGameOverLater()
	{
		Portals();
		Enter("Succes");
		Run(1);
		Enter("Fail");
		string score = Scenes.scores.text;
		Vector3 position = player.position;
		// Frozen means unchanged over 54 frames; the window is expected to open between 0.9 and
		// 1.1 s after the fail.
		Run(0.9f);
		Assert.Equal(score, Scenes.scores.text);
		Assert.Equal(position, player.position);
		Assert.False(UIGamePlay.inst.wndGameOver.activeSelf);
		Run(0.2f);
		Assert.True(UIGamePlay.inst.wndGameOver.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndClicksUntilResumed()
	{
		Scenes.GamePlay();
		Run(frame);
		UIGamePlay ui = UIGamePlay.inst;
		GameObject.Find("UI").SendMessage("PauseShow");
		Assert.Equal(0, Time.timeScale);
		Assert.True(ui.wndPause.activeSelf);
		Assert.True(ui.mainCam.GetComponent<Blur>().enabled);
		Assert.False(ui.BtnPause.activeSelf);
		Input.PressMouseButton();
		Run(0.25f);
		// While paused, the press is expected to leave the pitch in 0–90, whereas after resuming
		// the same press must pitch it into 270–360.
		Assert.InRange(player.eulerAngles.x, 0, 90);
		GameObject.Find("UI").SendMessage("PauseHide");
		Assert.Equal(1, Time.timeScale);
		Assert.False(ui.wndPause.activeSelf);
		Assert.False(ui.mainCam.GetComponent<Blur>().enabled);
		Assert.True(ui.BtnPause.activeSelf);
		Input.PressMouseButton();
		Run(0.25f);
		Assert.InRange(player.eulerAngles.x, 270, 360);
	}

	[Fact]
	public void GameOverKeepsTheHigherRecordAndTheScreenshot()
	{
		Crash(3);
		string record = Scenes.scores.text;
		Assert.Equal(record, File.ReadAllText(Saved("Scores.txt")));
		// The first four bytes are the PNG signature, so a PNG file was written.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Saved("screenshot.png")).Take(4));
		Assert.True(UIGamePlay.inst.socialsBTNS.activeSelf);
		Assert.True(WELTARIO.Cam.screenShot);
		UIGamePlay.inst.RetryGame();
		// A one-second run scores lower, so Scores.txt keeps the earlier record and the social
		// buttons stay hidden.
		Crash(1);
		Assert.Equal(record, File.ReadAllText(Saved("Scores.txt")));
		Assert.False(UIGamePlay.inst.socialsBTNS.activeSelf);
	}

	[Fact]
	public void TweetAtGameOverPostsScoreWithScreenshotOnlyWithKeys()
	{
		WELTARIOSocial.TwitterLogout();
		// posts is cleared so that the single-post checks count only this test's tweets.
		TwitterPlugin.posts.Clear();
		Crash(2);
		WELTARIOSocial.inst.TwitterConsumer = "consumer";
		WELTARIOSocial.inst.TwitterSecret = "secret";
		WELTARIOSocial.inst.TwitterInit();
		GameObject.Find("UI").SendMessage("Twitt");
		Assert.Single(TwitterPlugin.posts);
		Assert.Contains(Scenes.scores.text, TwitterPlugin.posts[0].Key);
		Assert.Equal(File.ReadAllBytes(Saved("screenshot.png")), TwitterPlugin.posts[0].Value);
		WELTARIOSocial.TwitterLogout();
		UIGamePlay.inst.RetryGame();
		Crash(2);
		// After logging out and playing again, Twitt is expected to post nothing more.
		GameObject.Find("UI").SendMessage("Twitt");
		Assert.Single(TwitterPlugin.posts);
	}
}
