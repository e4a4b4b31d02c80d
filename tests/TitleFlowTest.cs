using UnityEngine;
using Xunit;

public class TitleFlowTest : SceneTest
{
	[Fact]
	public void WithoutSaveGivesGun1AndLoadsTutorial()
	{
		string loaded = null;
		EngineHost.LevelBuilder = n => loaded = n;
		Build(() => Obj("Title", typeof(load_files_ES2), typeof(ads_init_general), typeof(energybar_meter), typeof(load_warmap_screen)));
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		EngineHost.Run(2.6f);
		Assert.Equal("ReachableViaCarrierDataNetwork", Stuff.netVerified);
		Assert.Null(loaded);
		Assert.Equal("gun1", Stuff.weapons_equipped[0]);
		Assert.Equal(itemDB.clipsize[1], Stuff.weapon_ammo[1]);
		EngineHost.Run(2.5f);
		Assert.Equal("tutorial", loaded);
	}
}
