/*
 * Gives a started ModuleBounce a downward velocity, steps it once, collides it with an upward
 * contact and prints the result.
 */
#:project ../src
using UnityEngine;
using WorldCup2014;

var ball = new GameObject();
ball.AddComponent<ModuleBounce>().OnStart(StartState.Flying);
var body = ball.AddComponent<Rigidbody>();
body.velocity = new(3, -10, 0);
ball.SendMessage("FixedUpdate");
ball.SendMessage("OnCollisionEnter", new Collision([new(new(0, 1, 0))]));
Console.WriteLine(body.velocity);
