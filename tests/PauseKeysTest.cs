/*
 * Escape is sent through EngineHost.PressKey followed by one frame. With menu_keys and the pause
 * button, it toggles Stuff.paused and Time.timeScale together, and menu_keys_to_warmap loads the
 * war map level.
 */
using UnityEngine;
using Xunit;

public class PauseKeysTest : SceneTest
{
	static void Escape()
	{
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Frame();
	}

	[Fact]
	public void EscapePausesAndUnpauses()
	{
		Build(() =>
		{
			Add<button_pause>("NGUI_root/Camera/Anchor/Panel/Button_pause");
			Add<menu_keys>("INIT");
		});
		EngineHost.Frame();
		Assert.False(Stuff.paused);
		Escape();
		Assert.Equal((true, 0f), (Stuff.paused, Time.timeScale));
		Escape();
		Assert.Equal((false, 1f), (Stuff.paused, Time.timeScale));
	}

	[Fact]
	public void EscapeLeavesForTheWarMap()
	{
		string loaded = null;
		EngineHost.LevelBuilder = n => loaded = n;
		Build(() => Add<menu_keys_to_warmap>("INIT"));
		EngineHost.Run(1);
		Assert.Null(loaded);
		Escape();
		Assert.Equal("war_map", loaded);
	}
}
