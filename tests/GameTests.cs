/*
 * Drives a fresh Scene in each test and checks the game's scripts by what they print. The
 * constructor redirects Console into a StringWriter, and Printed drops "player at " and ends each
 * printed line with "|". The clock, the quality level and the object list are static, so they
 * carry over from test to test.
 */
using System;
using System.Numerics;
using UnityEngine;
using Xunit;

public class GameTests
{
    private readonly System.IO.StringWriter output = new();
    private readonly Scene scene = new();

    public GameTests() => Console.SetOut(output);

    private string Printed() => output.ToString().Replace("player at ", "").ReplaceLineEndings("|");

    [Fact]
    public void HandsHitOnlyThePlayerInReach()
    {
        // A collider on an untagged object, which the expected output shows drawing no hit.
        scene.hands.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<Collider>());
        var player = scene.player.gameObject.AddComponent<Collider>();
        scene.hands.SendMessage("OnTriggerEnter", player);
        Time.Advance(5);
        scene.hands.SendMessage("OnTriggerExit", player);
        Time.Advance(2);
        scene.hands.SendMessage("OnTriggerEnter", player);
        Time.Advance(1);
        scene.hands.Damage(1000);
        Time.Advance(4);
        // Reads as 90, 80, 70 from the first five seconds of contact, nothing while out of reach,
        // 60 after coming back, then the zombie's own 0 from Damage(1000) and no hits after it.
        Assert.Equal("90|80|70|60|0|", Printed());
    }

    [Fact]
    public void ZombieDiesOnce()
    {
        scene.zombie.transform.position = new(5, 0, 0);
        scene.hands.Damage(600);
        scene.hands.Damage(400);
        Assert.False(scene.zombie.gameObject.activeSelf);
        var effect = GameObject.FindGameObjectWithTag("Blood");
        // The blood effect sits one unit above the zombie at (5, 0, 0).
        Assert.Equal(new Vector3(5, 1, 0), effect.transform.position);
        scene.hands.Damage(400);
        // FindGameObjectWithTag returns the newest match, so an unchanged result means the third
        // hit spawned no second effect.
        Assert.Same(effect, GameObject.FindGameObjectWithTag("Blood"));
        Assert.Equal("400|0|-400|", Printed());
    }

    [Fact]
    public void RangesSwitchObjectsAndRemoveDeadZombie()
    {
        // The expected lines put the far switch between 66 and 64 and the near one between 41 and
        // 39.
        foreach (var distance in new[] { 66, 64, 39, 41, 39 }) scene.Walk(distance, 1);
        scene.zombie.currentState.name = "Dead";
        scene.Walk(41, 1);
        Assert.True(scene.prefab.gameObject == null);
        Assert.Equal("66: far False, near False|64: far True, near False|39: far True, near True|41: far True, near False|"
            + "39: far True, near True|41: far True, near False|", Printed());
    }

    [Fact]
    public void NothingTurnsOnOffLevelsOrWithoutFarObject()
    {
        QualitySettings.SetQualityLevel(6);
        scene.Walk(0, 2);
        // The quality level is static, so it is set back to 0 before the next Scene runs.
        QualitySettings.SetQualityLevel(0);
        var gone = new Scene();
        UnityEngine.Object.Destroy(gone.zombie.gameObject);
        gone.Walk(0, 2);
        Assert.DoesNotContain("True", Printed());
    }
}
