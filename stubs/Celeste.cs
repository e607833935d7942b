// Stand-in for the game, its mod loader and engine, and the Lua Cutscenes mod: only the members the mod calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;

namespace Monocle {
    public class Component {
        public bool Enabled = true;
    }

    public class Entity {
        public Scene Scene;

        /// <summary>
        /// This stub ignores the position argument. Monocle's Entity stores it as the entity's
        /// Position.
        /// </summary>
        public Entity(Vector2 position) { }

        public virtual void Awake(Scene scene) { }

        public T SceneAs<T>() where T : Scene => Scene as T;
    }

    public class Scene {
        public List<Entity> Entities = new();

        /// <summary>
        /// This stub adds the entity and sets its Scene at once. Monocle queues it and adds it only
        /// when the scene next updates its entity lists.
        /// </summary>
        public void Add(Entity entity) {
            Entities.Add(entity);
            entity.Scene = this;
        }
    }
}

namespace Celeste {
    public class Level : Monocle.Scene {
        public Session Session = new();
    }

    public class Session {
        public HashSet<string> Flags = new();

        public bool GetFlag(string flag) => Flags.Contains(flag);
    }

    public class EntityData {
        public Vector2 Position;
        public Dictionary<string, object> Values = new();

        public bool Bool(string key, bool defaultValue) =>
            Values.TryGetValue(key, out object value) && bool.TryParse(value?.ToString(), out bool result) ? result : defaultValue;
    }

    public struct EntityID { }

    public class TalkComponent : Monocle.Component { }
}

namespace Celeste.Mod {
    public abstract class EverestModule {
        public abstract void Load();

        public abstract void Unload();
    }

    public enum LogLevel { Verbose }

    public static class Logger {
        public static readonly Dictionary<string, LogLevel> Levels = new();

        public static void SetLogLevel(string tag, LogLevel level) => Levels[tag] = level;
    }
}

namespace Celeste.Mod.Entities {
    public class CustomEntityAttribute : Attribute {
        public CustomEntityAttribute(params string[] ids) { }
    }
}

namespace Celeste.Mod.Helpers {
    public static class FakeAssembly {
        public static Assembly GetFakeEntryAssembly() => typeof(FakeAssembly).Assembly;
    }
}

namespace Celeste.Mod.LuaCutscenes {
    public class LuaTalker : Monocle.Entity {
        private readonly TalkComponent talker = new();
        private readonly string argumentsString;

        public LuaTalker(Vector2 position, string argumentsString) : base(position) {
            this.argumentsString = argumentsString;
        }

        public bool CanTalk => talker.Enabled;
    }
}
