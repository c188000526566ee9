/*
 * Drives the Title scene through taps, presses and drags, checking which buttons load scenes, open
 * share links or call the ranking and ad plugins, and when they do. Tests also cover the
 * best-score digits, the click sound setting, ad setup, the timed on-demand ad, device keys and
 * the 960x640 background. Prefs are set after Game.Open because opening wipes them.
 */
using UnityEngine;
using Xunit;

public class TitleTests {

	[Fact]
	public void PlayButtonShowsItsOnTextureAndLoadsPlayOnlyWhenReleasedOverIt () {
		Game.Open("Title");
		Game.Do("press PlayButton");
		Assert.Equal("PlayButton_on", Game.Texture("PlayButton"));
		// Releasing away from the button loads nothing and puts the off texture back.
		Assert.DoesNotContain("Scene Play", Game.Do("swipe 568 280 568 600 0.1"));
		Assert.Equal("PlayButton_off", Game.Texture("PlayButton"));
		Assert.Contains("Scene Play", Game.Do("tap PlayButton"));
	}

	[Fact]
	public void CollectionButtonLoadsTheCollectionButNotAfterAPressOnAnotherButton () {
		Game.Open("Title");
		// A drag between two points loads no scene, while a tap on the collection button does.
		Assert.DoesNotContain("Scene", Game.Do("swipe 568 280 568 180 0.1"));
		Assert.Contains("Scene CollectionScene", Game.Do("tap CollectionButton"));
	}

	[Fact]
	public void DescriptionButtonLoadsTheDescriptionWhoseTitleButtonLoadsTheTitle () {
		Game.Open("Title");
		Assert.Contains("Scene Description", Game.Do("tap DescriptionButton"));
		Assert.DoesNotContain("Scene", Game.Do("swipe 568 80 568 600 0.1"));
		Assert.Contains("Scene Title", Game.Do("tap TitleButton"));
	}

	[Fact]
	public void RankingButtonShowsTheScoreBoardWhenReleasedOverIt () {
		Game.Open("Title");
		Assert.DoesNotContain("showScoreBoard", Game.Do("swipe 868 180 868 600 0.1"));
		Assert.Contains("ScoreBoardAppPlugin.showScoreBoard(com.unity3d.player.UnityPlayer.currentActivity, YOUR_APP_PACKAGE_NAME)", Game.Do("tap RankingButton"));
	}

	[Fact]
	public void OsusumeButtonShowsTheAppWallWhenPressedOnIt () {
		Game.Open("Title");
		// Pressed and then dragged away, the app wall still shows nothing, which the tap then
		// contrasts with.
		Assert.DoesNotContain("show(", Game.Do("swipe 568 600 568 80 0.1"));
		Assert.Contains("GameFeatAppController.show(com.unity3d.player.UnityPlayer.currentActivity)", Game.Do("tap OsusumeButton"));
	}

	[Fact]
	public void LineAndTwitterOpenTheirShareUrls () {
		Game.Open("Title");
		Assert.Contains("OpenURL http://share.example/line", Game.Do("tap line"));
		Assert.Contains("OpenURL http://share.example/twitter", Game.Do("tap twitter"));
		// A drag that leaves both share buttons opens no link.
		Assert.DoesNotContain("OpenURL", Game.Do("swipe 568 600 168 80 0.1"));
	}

	[Fact]
	public void TitleShowsTheDigitsOfTheBestScore () {
		Game.Open("Title");
		Assert.Equal("Materials/DynamicNumber/number0", GameObject.FindWithTag("dynamicNumber").renderer.material.name);
		PlayerPrefs.SetInt("BestScore", 305);
		// Going to the collection and back reloads the title so it reads the best score of 305.
		Game.Do("tap CollectionButton", "tap back");
		Assert.Equal(new[] { "number5", "number0", "number3" }, Game.Digits());
		// The three digits, ones first, step left by 10.48 units from x 225, with positions
		// rounded to two places.
		Assert.Equal(new[] { 225f, 214.52f, 204.04f }, System.Array.ConvertAll(GameObject.FindGameObjectsWithTag("dynamicNumber"), d => (float)System.Math.Round(d.transform.position.x, 2)));
	}

	[Fact]
	public void ButtonsClickOnlyWhileTheSoundSettingIsZero () {
		Game.Open("Title");
		Assert.Contains("Sound click", Game.Do("press RankingButton"));
		// Only pressing plays the click, so the release and the share tap stay silent.
		Assert.DoesNotContain("Sound click", Game.Do("release", "tap line"));
		// Set without reloading, so the sound setting is read at the time of each press.
		PlayerPrefs.SetInt("sound", 1);
		Assert.DoesNotContain("Sound click", Game.Do("tap RankingButton"));
	}

	[Fact]
	public void TheAdPrefabIsMadeOnlyWhenNoAdIsThere () {
		Assert.Contains("AdBannerObserver.Initialize(YOUR_MEDIA_ID, 1, 30)", Game.Open("Title"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Ad"));
		System.Action title = Engine.scenes["Title"];
		// The title scene is wrapped so an Ad-tagged object already exists when it loads, which
		// must stop a second ad setup and keep one Ad object.
		Engine.scenes["Title"] = () => { new GameObject("AdView").tag = "Ad"; title(); };
		Assert.DoesNotContain("AdBannerObserver", Game.Do("tap DescriptionButton", "tap TitleButton"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Ad"));
	}

	[Fact]
	public void TheOnDemandAdShowsOnceARun25SecondsAfterTheFirstTitleAndOnEachResult () {
		// The shown-once flag is cleared first so this run starts before the first on-demand ad.
		GameinfoScript.setAidFlg(false);
		Game.Open("Title");
		Assert.DoesNotContain("OnDemand", Game.Do("wait 2.4"));
		// The ad comes between 2.4 s and 2.6 s after the title opens.
		Assert.Contains("AidController.OnDemand", Game.Do("wait 0.2"));
		Assert.DoesNotContain("OnDemand", Game.Do("tap DescriptionButton", "tap TitleButton", "wait 3"));
		Assert.Contains("AidController.OnDemand", Game.Open("Result"));
		// The retry run ends on a weak 1.5 s swipe and its result shows the ad again.
		Assert.Contains("AidController.OnDemand", Game.Do("tap RetryButton", "swipe 118 129 418 129 1.5", "wait 3"));
	}

	[Fact]
	public void DeviceKeysExitAndAPauseShowsTheAd () {
		Game.Open("Title");
		// Splitting on the exit call and subtracting one counts its lines: each of the three keys
		// prints one.
		Assert.Equal(3, Game.Do("key Escape", "key Home", "key Menu", "wait 0.1").Split("AidController.OnExit").Length - 1);
		Assert.Contains("AidController.OnDemand", Game.Do("pause"));
	}

	[Fact]
	public void IconAdsHideInPlayAndShowOnTheTitle () {
		Assert.Contains("com.hogehoge.imobileplugin.IMobileIconPlugin.s_hide(0)", Game.Open("Play"));
		Assert.Contains("imobileIcon.Show", Game.Open("Title"));
	}

	[Fact]
	public void OnlyAn960x640ScreenShowsThe4sBackground () {
		Game.Open("Title", 1136, 640);
		Assert.NotNull(Game.Find("bgPlane"));
		Assert.Null(Game.Find("bgPlane4s"));
		Game.Open("Title", 960, 640);
		Assert.Null(Game.Find("bgPlane"));
		Assert.NotNull(Game.Find("bgPlane4s"));
	}
}
