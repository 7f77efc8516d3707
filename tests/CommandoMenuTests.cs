using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class CommandoMenuTests
{
	[Fact]
	public void SplashShowsTheLoadThenOpensTheMenu()
	{
		Start("commando", "Splash");
		Type("wait 0.2");
		Assert.Equal("LOADING..", Text("LoadingText"));
		Type("wait 4.9");
		Assert.InRange(Object("LoadingSlider").GetComponent<Slider>().value, 0.3f, 0.9f);
		Type("wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(Object("Splash"));
		NoFault();
	}
}
