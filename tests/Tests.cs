/*
 * Through the stubs, checks two things: constructing the module makes it the Instance and sets
 * verbose logging for its name, and an awakened LuaTalkerRemover leaves each LuaTalker able to
 * talk or not according to the session flags and its "special" value.
 */
using Celeste;
using Celeste.Mod;
using Celeste.Mod.LORRITIA.OvertimePayCode;
using Celeste.Mod.LuaCutscenes;
using Microsoft.Xna.Framework;
using Xunit;

public class Tests {
    [Fact]
    public void ModuleSetsInstanceAndVerboseLogging() {
        OvertimePayCodeModule module = new();

        Assert.Same(module, OvertimePayCodeModule.Instance);
        Assert.Equal(LogLevel.Verbose, Logger.Levels[nameof(OvertimePayCodeModule)]);
    }

    [Theory]
    [InlineData(null, null, true, true)]
    [InlineData("LORRITIA_FOUND", null, false, false)]
    [InlineData("LORRITIA_BASEMENT", "true", true, true)]
    [InlineData("a", "true", false, true)]
    public void RemoverDisablesTalkersByFlags(string flag, string special, bool argumentTalks, bool otherTalks) {
        Level level = new();
        if (flag != null) {
            level.Session.Flags.Add(flag);
        }
        EntityData data = new();
        if (special != null) {
            data.Values["special"] = special;
        }
        LuaTalker argumentTalker = new(Vector2.Zero, "a");
        LuaTalker otherTalker = new(Vector2.Zero, null);
        LuaTalkerRemover remover = new(data, Vector2.Zero, new EntityID());
        level.Add(argumentTalker);
        level.Add(otherTalker);
        level.Add(remover);

        // Only the remover is awakened, so the talkers' CanTalk reflects its Awake alone.
        remover.Awake(level);

        Assert.Equal(argumentTalks, argumentTalker.CanTalk);
        Assert.Equal(otherTalks, otherTalker.CanTalk);
    }
}
