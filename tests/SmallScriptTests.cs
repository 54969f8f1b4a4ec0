/*
 * One test plays level 1 from the menu and follows the level's small scripts over time. It checks
 * the slowed death clip, then the projector, which turns on between 0.4 and 0.6 seconds. It then
 * checks that the emitter stops within the following second. Last, it calls eng's level load and
 * counts the objects that carried over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallScriptTests : GameTest
{
	[Fact]
	public void DeathSlowsItsClip_DestroymeStopsEmitting_ActivateMeTurnsOnItsProjector_DontAndEngOutliveALoad()
	{
		Play(1);
		Animation dying = Obj("deathspeed").GetComponent<Animation>();
		Assert.True(dying.IsPlaying("death"));
		Assert.Equal(0.5f, dying["death"].speed);
		Assert.Equal(WrapMode.ClampForever, dying["death"].wrapMode);
		Projector projector = Obj("activateMe/projector").GetComponent<Projector>();
		ParticleEmitter emitter = Obj("destroyme").GetComponent<ParticleEmitter>();
		Wait(0.4f);
		Assert.False(projector.enabled);
		Wait(0.2f);
		Assert.True(projector.enabled);
		Assert.True(emitter.emit);
		Wait(1);
		Assert.False(emitter.emit);
		Obj("eng").GetComponent<eng>().loadlevel2();
		// The load only takes effect after a frame runs. After it, "dont" and "eng" each exist
		// twice while AdsManager stays single.
		Host.Frame(Step);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(2, Host.Objects.Count(o => o.name == "dont"));
		Assert.Equal(2, Host.Objects.Count(o => o.name == "eng"));
		Assert.Single(Host.Objects, o => o.name == "AdsManager");
	}
}
