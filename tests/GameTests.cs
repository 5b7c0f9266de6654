using System;
using System.IO;
using Xunit;

// One class: the stand-in keeps static state.
public class GameTests
{
	static string Play (string commands)
	{
		UnityEngine.Random.InitState(35);
		Console.SetIn(new StringReader(commands));
		var screen = new StringWriter();
		Console.SetOut(screen);
		Program.Main();
		return screen.ToString();
	}

	[Fact]
	public void SplashOpensMenuAfterFiveSeconds () =>
		Assert.Matches("logo t=4.90\n  Logo[^\n]*\nscene hauptmenu\nhauptmenu t=5.00", Play("wait 4.9\nwait 0.1"));
}
