using Xunit;

// S1 boot and A1 auto login: the host's scene, preload, GameInit, Version and Login, the main window.
public class StartTests : GameTest
{
	[Fact]
	public void BootLogsInWithTheDeviceAndShowsTheMainWindow()
	{
		Boot();
		Assert.Equal(new[] { "C2GSGameInitAsk", "C2GSVersionAsk", "C2GSLoginAsk" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(System.Linq.Enumerable.Select(server.Received, r => r.GetType().Name), 3)));
		Assert.StartsWith("MainUIWin", Screen());
	}
}
