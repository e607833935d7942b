// Example: does the game's part to start the mod and wake its entity.
#:project ../src/OvertimePayCode.csproj
using Celeste;
using Celeste.Mod;
using Celeste.Mod.LORRITIA.OvertimePayCode;
using Celeste.Mod.LuaCutscenes;
using Microsoft.Xna.Framework;

// Load runs before the logger lookup on the next line, which expects an entry under the module's
// name.
new OvertimePayCodeModule().Load();
Console.WriteLine($"log level: {Logger.Levels[nameof(OvertimePayCodeModule)]}");

Level level = new();
// The second argument is a comma-separated flag list: "a,b" sets the flags a and b.
level.Session.Flags.UnionWith(args[1].Split(','));
foreach (string argument in args[2..]) {
    level.Add(new LuaTalker(Vector2.Zero, argument));
}
EntityData data = new();
data.Values["special"] = args[0];
level.Add(new LuaTalkerRemover(data, Vector2.Zero, new EntityID()));

// Every entity is awakened, the remover included. The output loop relies on this.
level.Entities.ForEach(entity => entity.Awake(level));
for (int i = 2; i < args.Length; i++) {
    // The talker for args[i] sits at index i - 2 because the talkers were added first and in
    // order, before the remover.
    Console.WriteLine($"{args[i]}: {(((LuaTalker)level.Entities[i - 2]).CanTalk ? "can talk" : "disabled")}");
}
