using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialMissionTest : SceneTest
{
	static GameObject Prefab(string name)
	{
		var p = EngineHost.Prefab(name);
		p.tag = name;
		return p;
	}

	static GameObject Push(string button)
	{
		var b = GameObject.Find("UI/Tutorial_" + button + "_pushed");
		EngineHost.Click(b);
		EngineHost.Frame();
		return b;
	}

	static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	[Fact]
	public void PushesMoveTheTutorialOnAndTheAirstrikeHitsEveryEnemyOnce()
	{
		Tutorial_Control c = null;
		Tutorial_Airstrike a = null;
		Build(() =>
		{
			c = Add<Tutorial_Control>("Tutorial");
			c.airstrike = a = Add<Tutorial_Airstrike>("Tutorial");
			a.position_list = Add<position_list_script>("positions");
			a.position_list.open_positions = new[] { Obj("p1").transform, Obj("p2").transform, Obj("p3").transform };
			a.bomb_prefab = Prefab("bomb");
			a.bomb_prefab_sound = Prefab("boom");
			a.cam_anim = Obj("cam", typeof(Animation));
			a.intro_bombs = Enumerable.Repeat(Obj("intro"), 7).ToArray();
			foreach (var t in new[] { typeof(Tutorial_firebutton_pushed), typeof(Tutorial_aim_pushed), typeof(Tutorial_crouch_pushed),
				typeof(Tutorial_reload_pushed), typeof(Tutorial_buyammo_pushed), typeof(Tutorial_medkit_pushed), typeof(Tutorial_airstrike_pushed) })
				Obj("UI/" + t.Name, typeof(AudioSource), typeof(UILabel), typeof(UISprite), t);
			var med = GameObject.Find("Tutorial_medkit_pushed").GetComponent<Tutorial_medkit_pushed>();
			var strike = GameObject.Find("Tutorial_airstrike_pushed").GetComponent<Tutorial_airstrike_pushed>();
			med.label = strike.label = Add<UILabel>("label");
			med.sprite = strike.sprite = Add<UISprite>("sprite");
			med.audio.clip = Clip("heal", 1);
			Add<EnemyDamageReceiver>("soldier").hitPoints = 5000;
			Obj("soldier/body").tag = "Enemy";
			Add<EnemyDamageReceiver>("soldier2").hitPoints = 5000;
			Obj("soldier2").tag = "Enemy";
			Add<Tutorial_animplayer>("anim").anim_object = Obj("getup", typeof(Animation));
		});
		EngineHost.Run(8);
		Assert.Equal(7, Count("boom"));
		Assert.Equal("camshake_bombs", a.cam_anim.animation.playing);
		Push("firebutton");
		Assert.True(c.infantry_go);
		Push("crouch");
		Push("aim");
		Assert.Equal(2, c.step);
		EngineHost.Frame();
		Push("reload");
		Assert.True(c.sniper_go);
		Push("buyammo");
		Assert.True(c.tank_go);
		c.tank_go = false;
		Assert.True(Push("medkit").audio.isPlaying);
		Assert.True(c.tank_go);
		Assert.False(c.stop_music);
		Push("airstrike");
		Assert.True(a.airstrike);
		Assert.Equal("0", GameObject.Find("label").GetComponent<UILabel>().text);
		Assert.Equal(150 / 255f, GameObject.Find("sprite").GetComponent<UISprite>().color.a, 3);
		EngineHost.Run(1.5f);
		Assert.Equal((false, true, 3, 10), (a.airstrike, c.stop_music, Count("bomb"), Count("boom")));
		Assert.All(new[] { "soldier", "soldier2" }, n => Assert.Equal(2000, GameObject.Find(n).GetComponent<EnemyDamageReceiver>().hitPoints));
		GameObject.Find("anim").SendMessage("play_getup");
		Assert.Equal("get_up", GameObject.Find("getup").animation.playing);
	}
}
