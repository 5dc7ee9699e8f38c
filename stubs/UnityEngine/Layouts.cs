// Stand-in for the Unity engine: what the game's prefabs hold (their layouts).
// There are no prefabs here (see the prefab placeholder in Assets.cs); the layouts that the game's
// screens read ship with the game in one file, <dataPath>/Layouts.json, an object whose keys are
// prefab names and whose values are nodes. A prefab placeholder of such a name is built from its node.
// Where two bundles hold prefabs of one name, a key may name the bundle too: the end of the bundle's
// path as the game names it, a slash and the prefab name (e.g. "gui/game_gui/win_player_detail" for
// the prefab of bundle gui/game_gui, not of gui/game_gui.unity3d); such a key comes before the plain name.
// A node is an object:
// - a key naming a script of the game (a component class, e.g. "WCGGGUIMonoShop") holds that
//   script's serialized field values: the node's object holds that script, as the prefab did (an
//   engine component by its full name, e.g. "UnityEngine.UI.Toggle", with its own fields' names);
// - the key "children" holds the node's children, an object of nodes by child name, made after the
//   node's scripts and their fields; a child named like an object beside the node (a field's object,
//   which the layout makes a child of the script's object) is that object, held under the node as the
//   prefab held it (e.g. "children": {"GoEnableVoice": {"children": {"btnMicroOn": {}}}});
// - the key "active" (false) leaves the node's object inactive, as the prefab held it.
// A field value is read as in ScriptableObjects.json (numbers, strings, enum names, [Serializable]
// classes and structs as objects, lists and arrays as arrays; a string in an engine object field
// names an asset; in a GameObject field, first an object of that name that the layout made before
// under the script's object, as a prefab holds one object in two places, e.g. two states' lists:
// "enableGo": [{}, "cardStateInfoList0.enableGo0"]; in a component field, first that component of an
// object that the layout made before, by its path from the prefab's top object, as a prefab's component
// refers to another object's, e.g. toggles' one group, made as a child node before them: "children":
// {"qualityGroup": {"UnityEngine.UI.ToggleGroup": {}}, "qualityLow": {"UnityEngine.UI.Toggle": {"m_Group": "qualityGroup"}}}).
// In a field of a GameObject, Transform or component type (or a list or array of
// them), an object is a blank child named like the field (a list item: the field's name and its
// index; in a [Serializable] class, the class's field or item name, a dot and the member's name, e.g.
// "showList0.liveItem1") that holds that component with the object's values; the object may name
// further scripts and "children" as a node does. What the layout leaves out is filled as the placeholder fills it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    static class Layouts
    {
        static string s_file;
        static JsonElement s_data;
        static readonly Dictionary<string, Type> s_scripts = new Dictionary<string, Type>();

        // bundle: the path of the asset bundle that the prefab is loaded from (null for Resources).
        internal static void Apply(GameObject prefab, string name, string bundle)
        {
            string file = Path.Combine(Application.dataPath ?? "", "Layouts.json");
            if (file != s_file)
            {
                s_file = file;
                s_data = File.Exists(file) ? JsonDocument.Parse(File.ReadAllText(file)).RootElement.Clone() : default;
            }
            if (s_data.ValueKind != JsonValueKind.Object) return;
            if (bundle != null)
                foreach (JsonProperty p in s_data.EnumerateObject())
                    if (p.Name.Contains('/') && (bundle + "/" + name).EndsWith("/" + p.Name))
                    {
                        Node(prefab, p.Value, null);
                        return;
                    }
            if (s_data.TryGetProperty(name, out JsonElement node)) Node(prefab, node, null);
        }

        // The node's scripts and children on go; keys in skip are the fields of a script already read.
        static void Node(GameObject go, JsonElement node, Type skip)
        {
            foreach (JsonProperty p in node.EnumerateObject())
            {
                if (skip != null && Array.Exists(SerializedCopy.SerializedFields(skip), f => f.Name == p.Name)) continue;
                if (p.Name == "active")
                {
                    go.m_activeSelf = p.Value.GetBoolean();
                    continue;
                }
                if (p.Name == "children") continue;
                Type t = Script(p.Name);
                if (t == null) throw new ArgumentException("Layouts.json: no script or field " + p.Name + " on " + go.name);
                Build(go, t, p.Value);
            }
            if (node.TryGetProperty("children", out JsonElement children))
                foreach (JsonProperty c in children.EnumerateObject()) Node(Child(go, c.Name, true), c.Value, null);
        }

        static Component Build(GameObject go, Type type, JsonElement values)
        {
            Component c = go.GetComponent(type, false);
            if (c == null)
            {
                // the layout's values first, then the placeholder fills what they leave out
                go.m_placeholder = false;
                try { c = go.AddComponent(type); } finally { go.m_placeholder = true; }
            }
            Fill(c, values, go, "");
            Placeholder.FillFields(c);
            Node(go, values, type);
            return c;
        }

        static void Fill(object target, JsonElement values, GameObject owner, string prefix)
        {
            foreach (FieldInfo f in SerializedCopy.SerializedFields(target.GetType()))
                if (values.TryGetProperty(f.Name, out JsonElement v)) f.SetValue(target, Read(v, f.FieldType, owner, prefix + f.Name));
        }

        static object Read(JsonElement v, Type type, GameObject owner, string name)
        {
            if (v.ValueKind == JsonValueKind.Object && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
            {
                GameObject child = Child(owner, name);
                if (type == typeof(GameObject) || typeof(Transform).IsAssignableFrom(type))
                {
                    Node(child, v, null);
                    return type == typeof(GameObject) ? child : child.transform;
                }
                return Build(child, Placeholder.Resolve(child, type) ?? type, v);
            }
            bool list = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
            if (v.ValueKind == JsonValueKind.Array && (type.IsArray || list))
            {
                Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = new List<object>();
                foreach (JsonElement e in v.EnumerateArray()) items.Add(Read(e, et, owner, name + items.Count));
                if (list)
                {
                    var l = (IList)Activator.CreateInstance(type);
                    foreach (object o in items) l.Add(o);
                    return l;
                }
                Array a = Array.CreateInstance(et, items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
                return a;
            }
            if (v.ValueKind == JsonValueKind.String && type == typeof(GameObject) && owner.transform.Find(v.GetString()) is Transform held) return held.gameObject;
            if (v.ValueKind == JsonValueKind.String && typeof(Component).IsAssignableFrom(type))
            {
                Transform top = owner.transform;
                while (top.parent != null) top = top.parent;
                if (top.Find(v.GetString()) is Transform part) return part.GetComponent(type);
            }
            if (v.ValueKind == JsonValueKind.Object && !typeof(Object).IsAssignableFrom(type))
            {
                object obj = Activator.CreateInstance(type, true);
                Fill(obj, v, owner, name + ".");
                return obj;
            }
            return Assets.Read(v, type);
        }

        static Type Script(string name)
        {
            if (s_scripts.TryGetValue(name, out Type hit)) return hit;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type t = a.GetType(name, false);
                if (t != null && typeof(Component).IsAssignableFrom(t)) return s_scripts[name] = t;
            }
            return null;
        }

        // The child of that name; or, beside, the object of that name beside the parent, moved under it; or a new blank one.
        static GameObject Child(GameObject parent, string name, bool beside = false)
        {
            foreach (Transform t in parent.transform.m_children) if (t.m_gameObject.m_name == name) return t.m_gameObject;
            Transform up = parent.transform.m_parent;
            if (beside && up != null)
                foreach (Transform t in up.m_children)
                    if (t.m_gameObject.m_name == name && t != parent.transform)
                    {
                        t.SetParent(parent.transform, false);
                        return t.m_gameObject;
                    }
            var go = new GameObject(name, true) { m_placeholder = true, m_prefabName = name, m_activeSelf = false };
            go.transform.SetParent(parent.transform, false);
            go.m_activeSelf = true;
            return go;
        }
    }
}
