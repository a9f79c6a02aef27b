/*
 * Checks three small behaviours on a fresh scene from New: the numbered sound player, the skeleton
 * that keeps a fixed position, and the particle target that logs hits.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Scene;

public class ComponentTests
{
    [Fact]
    public void SoundEffectPlaysTheNumberedClipAfterItsDelayAndNothingOutsideZeroToEight()
    {
        New();
        var sounds = Sounds();
        var source = sounds.GetComponent<AudioSource>();
        // Clip 4 with a 0.5 s delay has not played at 0.4 s and is LightAttach by 0.6 s.
        sounds.audioClipSound(4, 0.5f);
        Run(0.4f);
        Assert.Null(source.lastOneShot);
        Run(0.2f);
        Assert.Equal("LightAttach", source.lastOneShot.name);
        sounds.audioClipSound(0, 0);
        Step();
        Assert.Equal("buttonSound", source.lastOneShot.name);
        // 9 and -1 fall outside 0 to 8, so the last one-shot stays buttonSound.
        sounds.audioClipSound(9, 0);
        sounds.audioClipSound(-1, 0);
        Run(0.1f);
        Assert.Equal("buttonSound", source.lastOneShot.name);
    }

    [Fact]
    public void SkeletonStaysAtItsFixedPositionAfterAnAnimationMovesIt()
    {
        New();
        var parent = new GameObject("Rig");
        parent.transform.position = new Vector3(3, 4, 0);
        var skeleton = new GameObject("Skeleton");
        skeleton.transform.parent = parent.transform;
        skeleton.AddComponent<SkeletonPositionFix>();
        var animation = skeleton.AddComponent<TweenPosition>();
        animation.to = new Vector3(50, 60, 0);
        Run(0.5f);
        // The parent at (3, 4) and the tween towards (50, 60) still leave the skeleton at world
        // (0.2, -0.25, 0), compared as text.
        Assert.Equal(new Vector3(0.2f, -0.25f, 0).ToString(), skeleton.transform.position.ToString());
    }

    [Fact]
    public void TestParticleLogsItsNameAndEachParticleHit()
    {
        New();
        var log = new List<string>();
        Application.LogCallback listener = (message, stack, type) => log.Add(message);
        Application.logMessageReceived += listener;
        var target = new GameObject("Target");
        target.AddComponent<TestParticle>();
        Step();
        target.SendMessage("OnParticleCollision", new GameObject("Sparks"));
        Application.logMessageReceived -= listener;
        // The name is logged first, then one line per collision naming the hitting object.
        Assert.Equal(new[] { "Target", "Hitting Object Sparks" }, log);
    }
}
