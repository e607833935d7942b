/*
 * Everest module that keeps its constructed instance in a static property and turns on verbose
 * logging; loading and unloading do nothing.
 */
namespace Celeste.Mod.LORRITIA.OvertimePayCode;

public class OvertimePayCodeModule : EverestModule {
    public static OvertimePayCodeModule Instance { get; private set; }

    public OvertimePayCodeModule() {
        Instance = this;
        Logger.SetLogLevel(nameof(OvertimePayCodeModule), LogLevel.Verbose);
    }

    public override void Load() {
    }

    public override void Unload() {
    }
}
