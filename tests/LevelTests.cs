/*
 * Plays the level scene through the example and reads back the shown object state. The tests check
 * leaning, crashing, checkpoints, the mine, breaking planks, ground contact and some scene
 * details. Each run starts from a fresh prefs file. Its script holds keys, fires triggers or
 * collisions between named objects, and waits simulated time before showing objects.
 */
using System.Linq;
using Xunit;
using static Example;

/// <summary>The level scene's scripts, played through the example.</summary>
public class LevelTests
{
    [Fact]
    public void LeanSetsTheRiderBoolsFromTheHeldKeys()
    {
        // Three snapshots are taken: right arrow held, left arrow held, and no key held. varOne
        // goes with right, varTwo with left, and varThree with neither.
        var rider = Shown(Play("load level; hold RightArrow; wait 0.1; show Rider; release RightArrow; hold LeftArrow; wait 0.1; show Rider; release LeftArrow; wait 0.1; show Rider"), "Animator:");
        Assert.Equal("Animator: state=null bools={varOne: True, varThree: False, varTwo: False}", rider[0]);
        Assert.Equal("Animator: state=null bools={varOne: False, varThree: False, varTwo: True}", rider[1]);
        Assert.Equal("Animator: state=null bools={varOne: False, varThree: True, varTwo: False}", rider[2]);
    }

    [Fact]
    public void AnUntaggedTriggerCrashesTheBike()
    {
        // The Spikes trigger has no tag, so it counts as a crash. Across the seven shows, exactly
        // five Rigidbody lines are expected, all unconstrained.
        var output = Play("load level; trigger Bike Spikes; show Bike; show Rider; show Ragdoll; show RearWheel; show FrontWheel; show RearFork; show FrontFork");
        Assert.Contains("crashed=True", Shown(output, "Fall:")[0]);
        Assert.Contains("isCon=False", Shown(output, "Fall:")[0]);
        Assert.StartsWith("Rider: active=False", Shown(output, "Rider:")[0]);
        Assert.StartsWith("Ragdoll: active=True tag=Untagged parent=null", Shown(output, "Ragdoll:")[0]);
        Assert.All(Shown(output, "Rigidbody:"), line => Assert.StartsWith("Rigidbody: constraints=None", line));
        Assert.Equal(5, Shown(output, "Rigidbody:").Length);
    }

    [Fact]
    public void CheckpointAndLevelTriggersCountButDoNotCrash()
    {
        // The flag's animation is idle before and playing after the checkpoint. One checkpoint
        // trigger makes the index 1, and neither trigger crashes the bike.
        var output = Play("load level; show CheckpointFlag; trigger Bike LevelEnd; trigger Bike Checkpoint; wait 0.1; show Bike; show CheckpointFlag");
        Assert.Equal(new[] { "Animation: isPlaying=False", "Animation: isPlaying=True" }, Shown(output, "Animation:"));
        Assert.Contains("crashed=False", Shown(output, "Fall:")[0]);
        Assert.Equal("LevelTwoManager: currentCheckpointindex=1 bikerObjectAnim=Rider currentbikerObject=Ragdoll", Shown(output, "LevelTwoManager:")[0]);
    }

    [Fact]
    public void TheMineExplodesAndGoesInactiveLater()
    {
        // Timeline: the mine is still active right after the trigger and at 0.6 s, and inactive by
        // 0.65 s. The later trigger then finds no contact. The first Rigidbody line comes from
        // RearWheel and the second from RagdollBody.
        var output = Play("load level; trigger Bike Mine; show MineParticles; show RearWheel; show RagdollBody; show Mine; wait 0.6; show Mine; wait 0.05; show Mine; trigger Bike Mine");
        Assert.Contains("ParticleSystem: isPlaying=True", output);
        Assert.Equal("Rigidbody: constraints=FreezePositionX freezeRotation=True useGravity=True velocity=(0, 63.33, 20)", Shown(output, "Rigidbody:")[0]);
        Assert.Equal("Rigidbody: constraints=None freezeRotation=False useGravity=True velocity=(0, 15, 0)", Shown(output, "Rigidbody:")[1]);
        // The first BoxCollider line is left unchecked, and the remaining three must be disabled.
        Assert.Equal(new[] { "BoxCollider: enabled=False", "BoxCollider: enabled=False", "BoxCollider: enabled=False" }, Shown(output, "BoxCollider:").Skip(1));
        // Cutting at " tag" keeps only the active part of each Mine line.
        Assert.Equal(new[] { "Mine: active=True", "Mine: active=True", "Mine: active=False" }, Shown(output, "Mine:").Select(l => l.Substring(0, l.IndexOf(" tag"))));
        Assert.Contains("no contact between Bike and Mine", output);
    }

    [Fact]
    public void APlankBreaksAfterContactAndIsRestoredOnlyByACrash()
    {
        // Timeline: the plank is intact at 0.65 s, broken at 0.75 s and still broken at 1.75 s.
        // The Spikes crash restores it within 0.05 s.
        var output = Play("load level; collide Bike Plank; wait 0.65; show Plank; wait 0.1; show Plank; show PlankParticles; wait 1; show Plank; trigger Bike Spikes; wait 0.05; show Plank");
        Assert.Equal(new[] { "BoxCollider: enabled=True", "BoxCollider: enabled=False", "BoxCollider: enabled=False", "BoxCollider: enabled=True" }, Shown(output, "BoxCollider:"));
        Assert.Equal(new[] { "MeshRenderer: enabled=True", "MeshRenderer: enabled=False", "MeshRenderer: enabled=False", "MeshRenderer: enabled=True" }, Shown(output, "MeshRenderer:"));
        Assert.Contains("ParticleSystem: isPlaying=True", output);
    }

    [Fact]
    public void GroundContactFollowsEnterStayAndExit()
    {
        // Entering and then leaving Ground reads False, and entering again reads True. Leaving
        // Ground while touching Ramp reads False at once and True again after 0.05 s.
        var grounded = Shown(Play("load level; collide RearWheel Ground; part RearWheel Ground; show RearWheel; collide RearWheel Ground; show RearWheel; collide RearWheel Ramp; part RearWheel Ground; show RearWheel; wait 0.05; show RearWheel"), "CollisionDetection:");
        // Split('=')[1] takes the value after the line's only '='.
        Assert.Equal(new[] { "False", "True", "False", "True" }, grounded.Select(l => l.Split('=')[1]));
    }

    [Theory]
    [InlineData("show Ramp; collide Bike Ramp; show Ramp", "useGravity=False", "useGravity=True")]
    [InlineData("wait 0.8; show Camera; wait 0.1; show Camera", "state=null", "state=camAnim")]
    [InlineData("show Canvas; click ControlsButton; show Canvas", "Accelerate=null", "Accelerate=Accelerate")]
    [InlineData("show Effects", "psys=[Dust, Sparks]")]
    public void RampCameraControlsAndEffectsChangeAsTheyShould(string commands, params string[] shownInOrder)
    {
        var output = Play("load level; " + commands);
        // at carries the last match position forward, so each expected text must appear at or
        // after the previous one. For example, "state=camAnim" must follow "state=null". The
        // message prints the whole output on failure.
        int at = 0;
        foreach (var part in shownInOrder)
            Assert.True((at = output.IndexOf(part, at)) >= 0, part + " missing in order from:\n" + output);
    }
}
