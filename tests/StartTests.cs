/*
 * Loads every build scene of both games for ten seconds each, and runs Program.Main with console
 * input fed in so its starting scene and command loop can be checked.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class StartTests
{
	[Fact]
	public void EverySceneOfBothGamesRunsTenSecondsWithoutAFault()
	{
		foreach (string game in new[] { "commando", "levels" })
		{
			Start(game, "Splash");
			for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCountInBuildSettings; i++)
			{
				// Each scene is loaded by build index after a reset and must run 10 s with no
				// fault.
				Host.Reset();
				Host.LoadScene(i);
				Type("wait 10");
				NoFault();
			}
		}
	}

	[Fact]
	public void ExampleStartsOnItsSplashAndReadsTypedCommands()
	{
		TextWriter output = Console.Out;
		StringWriter printed = new StringWriter();
		try
		{
			// Output is captured here and restored in finally, so later tests still print.
			Console.SetOut(printed);
			Console.SetIn(new StringReader("wait 6\nshow\n"));
			Host.Reset();
			Assert.Equal(0, Program.Main(new[] { "levels" }));
			Console.SetIn(new StringReader("show\n"));
			Assert.Equal(0, Program.Main(new[] { "levels", "Title" }));
		}
		finally
		{
			Console.SetOut(output);
		}
		// The Title run's header splits the output. Before it, the first run reached Menu at 6.03
		// s. After it, the Title screen lists play and settings.
		string[] screens = printed.ToString().Split("scene 5 Title, time");
		Assert.Contains("scene 1 Menu, time 6.03", screens[0]);
		Assert.Contains("button play", screens[1]);
		Assert.Contains("button settings", screens[1]);
	}
}
