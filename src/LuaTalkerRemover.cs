/*
 * Disables the talk interaction of every entity of the reflected LuaTalker type in the scene once
 * this entity wakes. The type and its two private fields are looked up once, by reflection on the
 * entry assembly. If any lookup fails, the entity does nothing. A talker is disabled when this
 * remover isn't special and either fixed session flag is set, or when the talker's own argument
 * string names a set flag.
 */
using System;
using System.Reflection;
using Celeste;
using Celeste.Mod.Entities;
using Celeste.Mod.Helpers;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.LORRITIA.OvertimePayCode;

[CustomEntity("LORRITIA/OvertimePay/LuaTalkerRemover")]
public class LuaTalkerRemover : Entity {
    
    private readonly bool Special;

    public LuaTalkerRemover(Vector2 position, bool Special) : base(position) {
        this.Special = Special;
    }

    public LuaTalkerRemover(EntityData data, Vector2 offset, EntityID id) : this(data.Position + offset, data.Bool("special", false)) { }

    private static readonly Type LuaTalkerType = FakeAssembly.GetFakeEntryAssembly().GetType("Celeste.Mod.LuaCutscenes.LuaTalker");
    private static readonly FieldInfo LuaTalkerTalker = LuaTalkerType?.GetField("talker", BindingFlags.Instance | BindingFlags.NonPublic);
    private static readonly FieldInfo LuaTalkerArguments = LuaTalkerType?.GetField("argumentsString", BindingFlags.Instance | BindingFlags.NonPublic);

    public override void Awake(Scene scene) {
        base.Awake(scene);
        
        // If the type is absent, both field lookups stay null through the null-conditional, so
        // this single check covers all three.
        if (LuaTalkerType == null || LuaTalkerTalker == null || LuaTalkerArguments == null) {
            return;
        }
        
        Level level = SceneAs<Level>();
        Session session = level.Session;
        
        foreach (Entity entity in Scene.Entities) {
            if (LuaTalkerType.IsInstanceOfType(entity)) {
                string argument = LuaTalkerArguments.GetValue(entity) as string;

                // With Special false and LORRITIA_BASEMENT set, every talker is disabled. With
                // Special true, only a talker whose argument, say "x", is a set flag is disabled.
                if ((!Special && (session.GetFlag("LORRITIA_FOUND") || session.GetFlag("LORRITIA_BASEMENT"))) || (argument != null && session.GetFlag(argument))) {
                    TalkComponent talker = LuaTalkerTalker.GetValue(entity) as TalkComponent;

                    if (talker != null) {
                        talker.Enabled = false;
                    }
                }
            }
        }
        
    }        
}
