/*
 * Checks the menu scene and the console host. Menu loads the menu, runs a frame and returns the
 * score label, adding a marker when BlogLink exists.
 */
using System;
using System.IO;
using StartApp;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	static string Menu()
	{
		Scenes.Menu();
		Run(1 / 60f);
		return Scenes.scores.text + (GameObject.Find("BlogLink") ? " with blog link" : string.Empty);
	}

	[Fact]
	public void MenuShowsTheRecordAndTheBlogLinkAbove20000()
	{
		Assert.Equal("Scores: no played", Menu());
		WELTARIO.Game.SaveData("Scores.txt", "20000");
		Assert.Equal("Scores: 20000", Menu());
		WELTARIO.Game.SaveData("Scores.txt", "20001");
		// A record of 20000 is not enough; the blog link appears only above it.
		Assert.Equal("Scores: 20001 with blog link", Menu());
	}

	[Fact]
	public void AdsShowTopBannerOnStartAndAPageOnRequest()
	{
		// The ad counters are static, so the test compares against their values from before it
		// runs.
		int banners = StartAppWrapper.topBanners, pages = StartAppWrapper.adsShown;
		Menu();
		Assert.Equal(banners + 1, StartAppWrapper.topBanners);
		AdsController.instance.ShowMiddlePagesAd();
		Assert.Equal(pages + 1, StartAppWrapper.adsShown);
	}

	[Fact]
	public void HostLoadsTheGameOnPlayAndEndsOnExit()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// One command per line: wait, press Play, wait a second in the game, then press exit.
		Console.SetIn(new StringReader("wait 0.1\npress Menu Play\nwait 1\npress UI ExitGame\n"));
		Program.Main();
		Assert.True(Application.quitRequested);
		Assert.Contains("[score label] Scores: no played" + Environment.NewLine, output.ToString());
		Assert.Contains("pressed exit" + Environment.NewLine + "[score label] 0" + Environment.NewLine, output.ToString());
	}
}
