using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene table: the engine's scenes are not in the repository, so each scene is built here from
/// blank placeholders. A generic filler gives every unset public Transform/GameObject field a blank
/// placeholder named after the field and every unset asset field a named blank asset; the table adds
/// only what the scripts compare or fetch (tags, tagged pieces with colliders, sprite/animator/text
/// children, the scripts themselves) and the inspector numbers they need.
/// </summary>
internal static partial class Scenes
{
    /// <summary>What a field's placeholder is: a prefab dressed as given, a scene object, the script's own root,
    /// one of the root's own children, or another field's placeholder.</summary>
    sealed class Piece
    {
        internal Action<GameObject> dress;
        internal bool inScene, self, own;
        internal string same;
    }

    static Piece Prefab(Action<GameObject> dress) => new Piece { dress = dress };
    static Piece SceneObject(Action<GameObject> dress) => new Piece { dress = dress, inScene = true };
    static readonly Piece Self = new Piece { self = true };
    /// <summary>The placeholder another field has: the same prefab under another name.</summary>
    static Piece Same(string key) => new Piece { same = key };
    /// <summary>A child of the script's own root, named after the field.</summary>
    static Piece Own(Action<GameObject> dress) => new Piece { dress = dress, own = true };

    /// <summary>Placeholders made for this scene, by field; scripts that share a field name share its prefab.</summary>
    static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

    internal static Func<string, Action> Builder => name =>
    {
        string scene = Managers.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
        return scene == null ? null : () => Build(scene);
    };

    static void Build(string scene)
    {
        Engine.sceneName = scene;
        Console.WriteLine("scene: " + scene);
        made = new Dictionary<string, GameObject>();
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent(typeof(Camera));
        camera.transform.position = new Vector3(0, 0, -10);
        foreach (Type manager in Managers[scene]) Spawn(manager, new Vector3(0, 0, 0));
    }

    /// <summary>A new scene object carrying the script, dressed and filled as the table says.</summary>
    internal static MonoBehaviour Spawn(Type type, Vector3 position)
    {
        var g = new GameObject(type.Name);
        g.transform.position = position;
        return Carry(g, type);
    }

    static MonoBehaviour Carry(GameObject g, Type type)
    {
        var script = (MonoBehaviour)g.AddComponent(type);
        if (Roots.TryGetValue(type, out Action<GameObject> dress)) dress(g);
        Fill(script);
        return script;
    }

    static Action<GameObject> Carrying<T>() => Carrying(typeof(T));
    static Action<GameObject> Carrying(Type type) => g => Carry(g, type);

    /// <summary>Fields a script sets itself at run time: they stay empty.</summary>
    static bool SetAtRunTime(string key, string field) => !Fields.ContainsKey(key) && !Fields.ContainsKey(field) &&
        (field.StartsWith("Instance", StringComparison.OrdinalIgnoreCase) || field.StartsWith("Insatnce") || RunTimeFields.Contains(field));

    static void Fill(MonoBehaviour script)
    {
        Type type = script.GetType();
        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            string key = type.Name + "." + f.Name;
            if (Numbers.TryGetValue(key, out object number) || Numbers.TryGetValue(f.Name, out number))
                f.SetValue(script, Convert.ChangeType(number, f.FieldType, CultureInfo.InvariantCulture));
            else if (f.GetValue(script) is not null || SetAtRunTime(key, f.Name)) continue;
            else if (f.FieldType == typeof(Transform) || f.FieldType == typeof(GameObject))
            {
                GameObject g = Placeholder(script, key, f.Name);
                f.SetValue(script, f.FieldType == typeof(Transform) ? g.transform : g);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
                asset.name = f.Name;
                f.SetValue(script, asset);
            }
        }
    }

    static GameObject Placeholder(MonoBehaviour script, string key, string field)
    {
        if (!Fields.ContainsKey(key)) key = field;
        Fields.TryGetValue(key, out Piece piece);
        if (piece?.same != null) return Placeholder(script, piece.same, piece.same);
        Transform root = script.transform;
        while (root.parent != null) root = root.parent;
        if (piece != null && piece.self) return root.gameObject;
        if (piece != null && piece.own)
        {
            GameObject child = Child(root.gameObject, field, new Vector3(0, 0, 0));
            piece.dress?.Invoke(child);
            if (root.gameObject.asset) Engine.MakeAsset(child);
            return child;
        }
        if (made.TryGetValue(key, out GameObject g)) return g;
        made[key] = g = new GameObject(field);
        // A prefab is out of the scene before it is dressed (what it carries sees that), and so are the pieces dressing adds.
        if (piece == null || !piece.inScene) Engine.MakeAsset(g);
        piece?.dress?.Invoke(g);
        if (piece == null || !piece.inScene) Engine.MakeAsset(g);
        return g;
    }

    // The dressings the table uses.

    static GameObject Child(GameObject parent, string name, Vector3 local)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = local;
        return child;
    }

    /// <summary>Tagged, with a collider (the click target) unless told otherwise, and a sprite child when asked.</summary>
    static Action<GameObject> Is(string tag, bool collider = true, bool sprite = false) => g =>
    {
        g.tag = tag;
        if (collider) g.AddComponent(typeof(BoxCollider));
        if (sprite) Child(g, "sprite", new Vector3(0, 0, 0)).AddComponent(typeof(SpriteRenderer));
    };

    /// <summary>Tagged pieces with colliders, side by side below the object's centre.</summary>
    static Action<GameObject> Holding(params string[] tags) => g =>
    {
        for (int i = 0; i < tags.Length; i++)
            Is(tags[i])(Child(g, tags[i], new Vector3((i - (tags.Length - 1) / 2f) * 1.5f, -1, 0)));
    };

    /// <summary>The piece a click hits: a child with that tag and a box of that size.</summary>
    static Action<GameObject> Target(string tag, float width, float height) => g =>
    {
        GameObject piece = Child(g, tag, new Vector3(0, 0, 0));
        piece.tag = tag;
        Box(width, height)(piece);
    };

    /// <summary>A shop dialog: its buy button (with a sprite), its cancel button, and its picture when the shop fetches one.</summary>
    static Action<GameObject> Dialog(string buy, string cancel, string picture = null) => g =>
    {
        Is(buy, true, true)(Child(g, buy, new Vector3(-1, -1, 0)));
        Is(cancel)(Child(g, cancel, new Vector3(1, -1, 0)));
        if (picture != null) Is(picture, false, true)(Child(g, picture, new Vector3(0, 1, 0)));
    };

    /// <summary>A box collider of the given size in world units.</summary>
    static Action<GameObject> Box(float width, float height) => g => ((BoxCollider)g.AddComponent(typeof(BoxCollider))).size = new Vector3(width, height, 1);

    static Action<GameObject> With<T>() where T : Component => g => g.AddComponent(typeof(T));
    static Action<GameObject> WithChild<T>(string name) where T : Component => g => Child(g, name, new Vector3(0, 0, 0)).AddComponent(typeof(T));

    static Action<GameObject> And(this Action<GameObject> first, Action<GameObject> then) => g => { first(g); then(g); };

    static Action<GameObject> Beside(float x) => g => g.transform.localPosition = new Vector3(x, 0, 0);

    static Action<GameObject> At(float viewportX, float viewportY) => g =>
        g.transform.position = new Vector3((viewportX - 0.5f) * Camera.WorldWidth, (viewportY - 0.5f) * Camera.WorldHeight, 0);
}
