/*
 * Runs five particle-effect timer components plus rubble and muzzle-flash cleanup. It reads each
 * emitter's on/off state at set times. On gives one digit per component, in fx order, so "10111"
 * means Delay is on and DelaySmoke is off.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTimingTest : SceneTest
{
	static readonly System.Type[] fx = { typeof(Delay), typeof(DelaySmoke), typeof(EmitStop), typeof(EmitStopLate), typeof(EmitStopSoon) };

	static string On() => string.Concat(fx.Select(t => GameObject.Find(t.Name).GetComponent<ParticleEmitter>().emit ? "1" : "0"));

	[Fact]
	public void EmittersSwitchAndEffectsGoAtTheirTimes()
	{
		ParticleEmitter rubble = null;
		Build(() =>
		{
			foreach (var t in fx) Obj(t.Name, typeof(ParticleEmitter), t);
			var r = Add<DestroyRubble>("rubble");
			r.time = 0.2f;
			r.maxTime = 1.5f;
			r.particleEmitters = new[] { rubble = Add<ParticleEmitter>("rubble/smoke") };
			Add<muzzleflash_destroy>("flash");
		});
		// Before any time passes, the three EmitStop variants emit and the two Delay variants do
		// not.
		Assert.Equal("00111", On());
		EngineHost.Run(0.5f);
		Assert.Equal("10111", On());
		Assert.False(rubble.emit);
		Assert.NotNull(GameObject.Find("flash"));
		EngineHost.Run(1);
		Assert.Equal("01110", On());
		Assert.Null(GameObject.Find("flash"));
		Assert.NotNull(GameObject.Find("rubble"));
		EngineHost.Run(0.3f);
		// The rubble is still present at 1.5 s but gone by 1.8 s.
		Assert.Null(GameObject.Find("rubble"));
		EngineHost.Run(0.7f);
		Assert.Equal("00010", On());
		EngineHost.Run(1);
		Assert.Equal("00000", On());
		Stuff.paused = true;
		// Even while paused, a muzzle flash is removed after one frame.
		Build(() => Add<muzzleflash_destroy>("flash2"));
		EngineHost.Frame();
		Assert.Null(GameObject.Find("flash2"));
	}
}
