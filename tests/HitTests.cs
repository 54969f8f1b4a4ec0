/*
 * Checks what a hit does: the damage dealt to a target's Status, the score, and how the action
 * camera frames the bullet and the hit under each level's preset. Shots come from Shoot, or from
 * Program.Fire followed by explicit frames and Fly when a test needs to look at the flight and the
 * hit separately.
 */
using UnityEngine;
using Xunit;

public class HitTests : GameTest
{
	[Fact]
	public void AHeadHitDealsTripleDamageAndKillsWithDie2_ABodyHitDealsItOnceAndScores()
	{
		Play(3);
		Status first = Obj("Soldier").GetComponent<Status>(), second = Obj("Soldier2").GetComponent<Status>();
		first.HP = 250;
		second.HP = 250;
		Shoot("Soldier/head");
		// The head takes three times the body's 100: 250 - 300 = -50, where the body shot below
		// leaves 250 - 100 = 150.
		Assert.Equal(-50, first.HP);
		Assert.True(first.GetComponent<Animation>().IsPlaying("Die2"));
		Assert.False(first.GetComponent<iMove>().enabled);
		Assert.Contains("[sound] hit at 1", Output);
		// The head kill leaves the score at 0; only the later body hit, which does not kill,
		// raises it to 1000.
		Assert.Equal(0, UserInterface.score);
		Shoot("Soldier2/body");
		Assert.Equal(150, second.HP);
		Assert.True(second.GetComponent<iMove>().enabled);
		Assert.False(second.GetComponent<Animation>().IsPlaying("Die"));
		Assert.Equal(1000, UserInterface.score);
	}

	[Theory]
	[InlineData(1, "Bullet(Clone)", "Bullet(Clone)", 0.05f, true, "body", null, 0.05f)]
	[InlineData(2, null, null, 0.92f, false, null, null, 0.2f)]
	[InlineData(3, "Bullet(Clone)", "Bullet(Clone)", 0.08f, true, null, null, 0.1f)]
	[InlineData(4, "body", "Bullet(Clone)", 0.08f, true, "body", "body", 0.1f)]
	public void EachPresetFramesTheShotItsOwnWayAndTimeReturnsTo1(int level, string flightFollow, string flightLook, float flightScale, bool flightView, string hitFollow, string hitLook, float hitScale)
	{
		Play(level);
		Wait(3);
		AS_ActionCamera view = Script<AS_ActionCamera>();
		Program.Fire("Soldier/body");
		Host.Frame(Step);
		Host.Frame(Step);
		Assert.Equal(flightFollow, view.ObjectFollowing ? view.ObjectFollowing.name : null);
		Assert.Equal(flightLook, view.ObjectLookAt ? view.ObjectLookAt.name : null);
		// The last argument is a precision of two decimal places, so 0.92 also matches a scale
		// that rounds to it.
		Assert.Equal(flightScale, Time.timeScale, 2);
		Assert.Equal(flightView, view.GetComponent<Camera>().enabled);
		Fly();
		Assert.Equal(hitFollow, view.ObjectFollowing ? view.ObjectFollowing.name : null);
		Assert.Equal(hitLook, view.ObjectLookAt ? view.ObjectLookAt.name : null);
		Assert.Equal(hitScale, Time.timeScale, 2);
		Assert.True(view.GetComponent<Camera>().enabled);
		Assert.Equal(level != 1, view.GetComponent<MotionBlur>().enabled);
		Wait(6);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(null, "Soldier")]
	[InlineData("Soldier/head", "Soldier/head")]
	public void TheActionCameraLooksAtARagdollThroughItsLookAtObject_ItsRootWhenUnset(string lookAtObject, string seen)
	{
		Play(3);
		AS_ActionCamera view = Script<AS_ActionCamera>();
		GameObject body = Obj("Soldier/body");
		if (lookAtObject != null) body.GetComponent<AS_RagdollReplace>().LootAtObject = Obj(lookAtObject);
		view.ObjectLookAt = body;
		Host.Frame(Step);
		// The camera's forward must match the direction to the chosen object within three
		// decimals.
		Vector3 expected = (Obj(seen).transform.position - view.transform.position).normalized;
		Assert.Equal(0, Vector3.Distance(expected, view.transform.forward), 3);
	}
}
