using UnityEngine;
using Xunit;

public class TitleTests {

	[Fact]
	public void PlayButtonShowsItsOnTextureAndLoadsPlayOnlyWhenReleasedOverIt () {
		Game.Open("Title");
		Game.Do("press PlayButton");
		Assert.Equal("PlayButton_on", Game.Texture("PlayButton"));
		Assert.DoesNotContain("Scene Play", Game.Do("swipe 568 280 568 600 0.1"));
		Assert.Contains("Scene Play", Game.Do("tap PlayButton"));
	}
}
