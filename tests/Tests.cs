/*
 * Checks the bounce velocity after two starts with different bounciness values.
 */
#:package xunit.v3@3.2.2
#:project ../src
using UnityEngine;
using WorldCup2014;
using Xunit;

public class BounceTests
{
	[Fact]
	public void StartedTwiceBouncesOffMeanNormal()
	{
		var ball = new GameObject();
		var module = ball.AddComponent<ModuleBounce>();
		module.bounciness = 0.25f;
		module.OnStart(StartState.Flying);
		module.bounciness = 1;
		module.OnStart(StartState.Flying);
		var body = ball.AddComponent<Rigidbody>();
		body.velocity = new(4, -10, 0);
		ball.SendMessage("FixedUpdate");
		ball.SendMessage("OnCollisionEnter", new Collision([new(new(0, 1, 0)), new(new(0, 1, 0))]));
		// Expected value: (4, -10, 0) reflected off (0, 1, 0) gives (4, 10, 0), scaled by the
		// first bounciness 0.25.
		Assert.Equal(new(1, 2.5f, 0), body.velocity);
	}
}
