/*
 * Checks the Result scene's rank picture, score and best-score digits, saved totals and collection
 * unlocks, the ranking call, and the title and retry buttons, then the collection's locks and
 * detail view and the UI camera's viewport. Tests set static score or prefs before opening a
 * scene, since Game.Open wipes saved prefs.
 */
using UnityEngine;
using Xunit;

public class ResultAndCollectionTests {

	[Theory]
	[InlineData(401, "1"), InlineData(261, "2"), InlineData(191, "3"), InlineData(121, "4"), InlineData(61, "5"), InlineData(60, "6")]
	public void TheRankPictureFollowsTheScore (int score, string rank) {
		Score.score = score;
		Game.Open("Result");
		Assert.Equal("Textures/Rank/" + rank, Game.Texture("RankPlane"));
	}

	[Fact]
	public void ResultShowsScoreAndBestSavingABeatenBestAndUnlocksByTotalScore () {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("BestScore", 80);
		PlayerPrefs.SetInt("TotalScore", 150);
		Score.score = 50;
		// Commands.Open is used in place of Game.Open because Game.Open would wipe the best and
		// total set just above.
		Commands.Open("Result", 1136, 640);
		// Digits come ones first, score then best: 50 gives 0, 5 and the kept best 80 gives 0, 8.
		Assert.Equal(new[] { "number0", "number5", "number0", "number8" }, Game.Digits());
		Assert.Equal(80, PlayerPrefs.GetInt("BestScore", 0));
		// The total grows by the score, 150 + 50 = 200, which unlocks colkey1.
		Assert.Equal(200, PlayerPrefs.GetInt("TotalScore", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("colkey1", 0));
		Score.score = 2800;
		// Engine.Load reloads without wiping prefs, so the total carries over: 200 + 2800 = 3000,
		// and 2800 beats the best of 80.
		Engine.Load("Result");
		Assert.Equal(new[] { "number0", "number0", "number8", "number2", "number0", "number0", "number8", "number2" }, Game.Digits());
		Assert.Equal(2800, PlayerPrefs.GetInt("BestScore", 0));
		Assert.Equal(3000, PlayerPrefs.GetInt("TotalScore", 0));
		for (int key = 2; key <= 6; key++) Assert.Equal(1, PlayerPrefs.GetInt("colkey" + key, 0));
	}

	[Fact]
	public void ResultSendsTheScoreToTheRanking () {
		Score.score = 73;
		string printed = Game.Open("Result");
		Assert.Contains("ScoreBoardAppPlugin.sendScore(com.unity3d.player.UnityPlayer.currentActivity, YOUR_APP_PACKAGE_ID, 73)", printed);
		Assert.Contains("ScoreBoardAppPlugin.sendHistoryScore(com.unity3d.player.UnityPlayer.currentActivity, YOUR_APP_PACKAGE_ID, 73)", printed);
	}

	[Fact]
	public void TitleAndRetryShowTheirOnTexturesAndLoadTheirScenes () {
		Game.Open("Result");
		Game.Do("press TitleButton");
		Assert.Equal("TitleButton_on", Game.Texture("TitleButton"));
		// Pressed on the button but dragged off before release, so no scene loads and the texture
		// goes back to off.
		Assert.DoesNotContain("Scene", Game.Do("swipe 368 80 368 600 0.1"));
		Assert.Equal("TitleButton_off", Game.Texture("TitleButton"));
		Assert.Contains("Scene Title", Game.Do("tap TitleButton"));
		Game.Open("Result");
		Game.Do("press RetryButton");
		Assert.Equal("RetryButton_on", Game.Texture("RetryButton"));
		Assert.Contains("Scene Play", Game.Do("release"));
	}

	[Fact]
	public void UnlockedStagesOpenTheirDetailAndLockedOnesDoNothing () {
		Game.Open("Title");
		// The prefs are set after opening so the wipe in Game.Open can't clear them, and they are
		// read when the collection scene loads.
		PlayerPrefs.SetInt("colkey2", 1);
		PlayerPrefs.SetInt("colkey6", 1);
		Game.Do("tap CollectionButton");
		Assert.Null(Game.Find("lock2"));
		Assert.NotNull(Game.Find("lock3"));
		Assert.DoesNotContain("Scene", Game.Do("tap stage3"));
		Game.Do("press stage6");
		// A press dims the stage to alpha 0.4, and releasing off it restores 1 without opening
		// anything.
		Assert.Equal(0.4f, Game.Find("stage6").renderer.material.color.a);
		Assert.DoesNotContain("Scene", Game.Do("swipe 868 180 868 600 0.1"));
		Assert.Equal(1, Game.Find("stage6").renderer.material.color.a);
		Assert.Contains("Scene CollectinDetail", Game.Do("tap stage2"));
		Assert.Equal(2, PlayerPrefs.GetInt("col_stage", 0));
		Assert.Contains("Scene Title", Game.Do("tap backButton", "tap back"));
	}

	[Fact]
	public void DetailShowsTheChosenPictureAndNamePlateAndFlipsBeforeAndAfter () {
		Game.Open("Title");
		PlayerPrefs.SetInt("col_stage", 3);
		Game.Do("tap CollectionButton");
		// Loading the detail directly keeps the col_stage of 3 set above.
		Engine.Load("CollectinDetail");
		Assert.Equal("Textures/CollectionImage/before3", Game.Texture("Clothes"));
		Assert.Equal("name3", Game.Find("NamePlate").renderer.material.name);
		Game.Do("tap purasuButton");
		Assert.Equal("Textures/CollectionImage/after3", Game.Texture("Clothes"));
		// Two taps on minus after one on plus leave the "after" picture, so minus doesn't step
		// back past that state.
		Game.Do("tap minasuButton", "tap minasuButton");
		Assert.Equal("Textures/CollectionImage/after3", Game.Texture("Clothes"));
		Assert.Contains("Scene CollectionScene", Game.Do("tap backButton"));
		// A 960x640 screen switches to the 4s material and picture, and with prefs wiped stage 1
		// is shown.
		Game.Open("CollectinDetail", 960, 640);
		Assert.Equal("Materials/before_4s", Game.Find("Clothes").renderer.material.name);
		Assert.Equal("Textures/CollectionImage/before1_4s", Game.Texture("Clothes"));
		Assert.Equal("name1", Game.Find("NamePlate").renderer.material.name);
	}

	[Fact]
	public void TheUiCameraTakesItsViewportFromItsCorners () {
		Game.Open("Play");
		Camera ui = Game.Find("UICamera").camera;
		Game.Do("wait 0.02");
		Assert.True(ui.rect == new Rect(0, 0, 1, 1));
		Assert.Equal(32, ui.orthographicSize);
		// Moving the corners in to the middle half of the screen halves the viewport to 0.5 by 0.5
		// from 0.25, and the orthographic size falls from 32 to 16.
		Game.Find("TopLeft").transform.localPosition = new Vector3(-284, 60, 0);
		Game.Find("BottomRight").transform.localPosition = new Vector3(284, -260, 0);
		Game.Do("wait 0.02");
		Assert.True(ui.rect == new Rect(0.25f, 0.25f, 0.5f, 0.5f));
		Assert.Equal(16, ui.orthographicSize);
	}
}
