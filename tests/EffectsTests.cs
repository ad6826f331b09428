using UnityEngine;
using Xunit;

// The two effect scripts, run through the engine stand-in's frame loop.
public class EffectsTests
{
    public EffectsTests()
    {
        Engine.Reset();
    }

    [Fact]
    public void FireParticles4SpawnsWhereAClickHitsAndRemovesItAfterTwelveSeconds()
    {
        new GameObject("Camera").AddComponent<Camera>();
        GameObject box = new GameObject("Box");
        box.transform.position = new Vector3(0, 0, 10);
        box.AddComponent<Collider>().size = new Vector3(2, 2, 2);
        FireParticles4 fire = new GameObject("Fire").AddComponent<FireParticles4>();
        fire.ParticleA = new GameObject("ParticleA");

        Engine.PressMouseButton(0, new Vector3(700, 300, 0));
        Engine.RunFrame(0.1f);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "ParticleA(Clone)");

        Engine.PressMouseButton(0, new Vector3(450, 320, 0));
        Engine.RunFrame(0.1f);
        GameObject spawned = Assert.Single(Engine.Objects, o => o.name == "ParticleA(Clone)");
        Near(new Vector3(0.5f, 0.2f, 9f), spawned.transform.position);

        Engine.Run(11.8f, 0.1f);
        Assert.True(spawned);
        Engine.Run(0.2f, 0.1f);
        Assert.False(spawned);
    }

    [Fact]
    public void FollowCursorRunsAlongTwoTouchingCircles()
    {
        GameObject follower = new GameObject("Follower");
        follower.transform.position = new Vector3(1, 1, 0);
        follower.AddComponent<FollowCursor>();

        // m_Speed is 1 radian a second: a quarter turn on the lower circle is 2 to the right.
        Engine.Run(Mathf.PI / 2, Mathf.PI / 20);
        Near(new Vector3(3, 1, 0), follower.transform.position);

        // After a full turn the upper circle, centred 4 above the pivot, takes over: a quarter
        // turn on it is 2 to the right of its centre.
        Engine.Run(2 * Mathf.PI, Mathf.PI / 20);
        Near(new Vector3(3, 5, 0), follower.transform.position);
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }
}
