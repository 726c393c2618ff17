// Stand-in for the Unity engine (UnityEngine), headless: Resources.Load, the plain prefab/scene descriptions, serialized fields and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            if (cache.TryGetValue(path, out Object found) && Object.Alive(found)) return found;
            string file = Path.Combine(Engine.ResourcesPath, path);
            string shortName = Path.GetFileName(path);
            Object asset;
            // A path with neither a .prefab nor a .txt file still yields a new empty Texture2D
            // named after the path, whereas Unity's Resources.Load returns null when no asset is
            // found.
            if (File.Exists(file + ".prefab")) asset = Builder.Build(Description.Parse(File.ReadAllText(file + ".prefab"))[0], shortName);
            else if (File.Exists(file + ".txt")) asset = new TextAsset(File.ReadAllText(file + ".txt")) { name = shortName };
            else asset = new Texture2D { name = shortName };
            cache[path] = asset;
            return asset;
        }
    }

    sealed class Description
    {
        internal sealed class Entry { public List<string> Components = new List<string>(); public string Tag; public bool Inactive; public int Length = -1; public string Color; }

        public readonly List<string> Components = new List<string>();
        public string Tag, Name, Prefab;
        public readonly Dictionary<string, Entry> Paths = new Dictionary<string, Entry>();
        // a field's object put deeper in its owner's tree: "panLevelNext/labelLevelNext" places labelLevelNext under panLevelNext
        public readonly Dictionary<string, string> Places = new Dictionary<string, string>();
        public readonly List<string> Order = new List<string>();

        public static List<Description> Parse(string text)
        {
            List<Description> all = new List<Description> { new Description() };
            foreach (string raw in text.Split('\n'))
            {
                string line = StripComment(raw).Trim();
                if (line.Length == 0) continue;
                Description d = all[all.Count - 1];
                if (line.StartsWith("---")) { all.Add(new Description()); continue; }
                int colon = line.IndexOf(':');
                if (colon < 0) throw new FormatException("Bad description line: " + raw);
                string key = line.Substring(0, colon).Trim(), value = line.Substring(colon + 1).Trim();
                string[] tokens = value.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (key)
                {
                    case "components": d.Components.AddRange(tokens); break;
                    case "tag": d.Tag = value.TrimStart('#'); break;
                    case "name": d.Name = value; break;
                    case "prefab": d.Prefab = value; break;
                    default:
                        string path = null;
                        foreach (string segment in key.Split('.'))
                        {
                            string[] parts = segment.Split('/').Select(s => s.Trim()).ToArray();
                            path = path is null ? parts[^1] : path + "." + parts[^1];
                            if (parts.Length > 1) d.Places[path] = parts[0];
                        }
                        if (!d.Paths.TryGetValue(path, out Entry e)) { d.Paths[path] = e = new Entry(); d.Order.Add(path); }
                        foreach (string t in tokens)
                        {
                            if (t.StartsWith("#")) e.Tag = t.Substring(1);
                            else if (t == "inactive") e.Inactive = true;
                            else if (t.StartsWith("color=")) e.Color = t.Substring(6);
                            else if (t.StartsWith("[") && t.EndsWith("]")) e.Length = int.Parse(t.Substring(1, t.Length - 2));
                            else e.Components.Add(t);
                        }
                        break;
                }
            }
            all.RemoveAll(d => d.Components.Count == 0 && d.Tag is null && d.Name is null && d.Prefab is null && d.Paths.Count == 0);
            if (all.Count == 0) all.Add(new Description());
            return all;
        }

        static string StripComment(string line)
        {
            if (line.TrimStart().StartsWith("#")) return "";
            for (int i = 1; i < line.Length; i++)
                if (line[i] == '#' && char.IsWhiteSpace(line[i - 1]) && (i + 1 == line.Length || char.IsWhiteSpace(line[i + 1])))
                    return line.Substring(0, i);
            return line;
        }

        public Entry At(string path) { return Paths.TryGetValue(path, out Entry e) ? e : null; }
    }

    static class Serialization
    {
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly Assembly engine = typeof(Object).Assembly;

        static bool IsEngineType(Type t) { return t.Assembly == engine && t.Namespace == "UnityEngine"; }

        internal static FieldInfo[] Fields(Type type)
        {
            if (fields.TryGetValue(type, out FieldInfo[] found)) return found;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t is not null && t != typeof(object) && !IsEngineType(t); t = t.BaseType)
            {
                List<FieldInfo> own = new List<FieldInfo>();
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && Serializable(f.FieldType))
                        own.Add(f);
                list.InsertRange(0, own);
            }
            return fields[type] = list.ToArray();
        }

        internal static Type Element(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 ? t.GetElementType() : null;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return t.GetGenericArguments()[0];
            return null;
        }

        internal static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t)
                && !t.IsGenericType && t.Assembly != typeof(object).Assembly && t.IsDefined(typeof(SerializableAttribute), false);
        }

        static bool Serializable(Type t)
        {
            Type e = Element(t);
            if (e is not null) return Element(e) is null && Serializable(e);
            // Interface fields and any non-generic struct count as serializable here; Unity's
            // serializer skips plain interface fields and requires the Serializable attribute on a
            // custom struct.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsInterface
                || (t.IsValueType && !t.IsGenericType) || IsSerializableClass(t);
        }

        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type found)) return found;
            found = Search(name);
            if (found is null)
            {
                foreach (AssemblyName an in Assembly.GetEntryAssembly()?.GetReferencedAssemblies() ?? new AssemblyName[0])
                    try { Assembly.Load(an); } catch (Exception) { }
                try { Assembly.Load("Game"); } catch (Exception) { }
                found = Search(name);
            }
            if (found is null) throw new InvalidOperationException("Unknown component type '" + name + "' in a prefab or scene description");
            return types[name] = found;
        }

        static Type Search(string name)
        {
            Type best = null;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t is not null).ToArray(); }
                foreach (Type t in all)
                    if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        if (t.Namespace is null || t.FullName == name) return t;
                        best ??= t;
                    }
            }
            return best;
        }
    }

    static class Builder
    {
        const int MaxDepth = 10;

        internal static GameObject Build(Description d, string rootName)
        {
            Context ctx = new Context { d = d };
            GameObject root = new GameObject(rootName, false);
            if (d.Tag is not null) root.tag = d.Tag;
            foreach (string c in d.Components) root.AddRaw(Serialization.FindType(c));
            ctx.FillObject(root, "", 0);
            foreach (string path in d.Order)
            {
                Description.Entry e = d.Paths[path];
                if (e.Components.Count == 0 && e.Tag is null && !e.Inactive && e.Color is null) continue;
                GameObject go = root;
                string at = "";
                foreach (string part in path.Split('.'))
                {
                    at = at.Length == 0 ? part : at + "." + part;
                    go = ctx.Child(go, at, part);
                    ctx.FillObject(go, at, at.Split('.').Length);
                }
                if (e.Color is not null)
                {
                    int rgb = Convert.ToInt32(e.Color, 16);
                    Color color = new Color((rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f);
                    foreach (Component c in go.components)
                    {
                        PropertyInfo p = c.GetType().GetProperty("color");
                        if (p is not null && p.CanWrite && p.PropertyType == typeof(Color)) p.SetValue(c, color);
                    }
                }
            }
            return root;
        }

        sealed class Context
        {
            public Description d;
            readonly HashSet<Component> filled = new HashSet<Component>();

            public void FillObject(GameObject go, string path, int depth)
            {
                foreach (Component c in go.components.ToArray())
                    if (!(c is Transform) && filled.Add(c)) FillFields(c, c.GetType(), go, path, depth);
            }

            void FillFields(object target, Type type, GameObject owner, string path, int depth)
            {
                foreach (FieldInfo f in Serialization.Fields(type))
                {
                    object current = f.GetValue(target);
                    object value = Make(f.FieldType, f.Name, owner, path, depth, current);
                    if (!ReferenceEquals(value, current)) f.SetValue(target, value);
                }
            }

            // the object a field's child goes under: its owner, or where the description places it
            GameObject Place(GameObject owner, string childPath)
            {
                if (!d.Places.TryGetValue(childPath, out string place)) return owner;
                return Child(owner, childPath.Substring(0, childPath.LastIndexOf('.') + 1) + place, place);
            }

            public GameObject Child(GameObject owner, string childPath, string childName)
            {
                owner = Place(owner, childPath);
                foreach (Transform t in owner.transform.children) if (t.name == childName) return t.gameObject;
                GameObject go = new GameObject(childName, false);
                go.transform.parentT = owner.transform;
                owner.transform.children.Add(go.transform);
                Description.Entry e = d.At(childPath);
                if (e is not null)
                {
                    foreach (string c in e.Components) go.AddRaw(Serialization.FindType(c));
                    if (e.Tag is not null) go.tag = e.Tag;
                    if (e.Inactive) go.activeFlag = false;
                }
                return go;
            }

            bool OnChain(GameObject owner, Type t)
            {
                for (Transform a = owner.transform; a is not null; a = a.parentT)
                    foreach (Component c in a.gameObject.components) if (c.GetType() == t) return true;
                return false;
            }

            object Make(Type t, string name, GameObject owner, string path, int depth, object current)
            {
                string childPath = path.Length == 0 ? name : path + "." + name;
                // A reference field that is still unset is filled with a child object built under
                // the owner and named after the field, where Unity would leave an unassigned
                // reference as null.
                if (t == typeof(GameObject) || t == typeof(Transform) || typeof(Component).IsAssignableFrom(t) || t.IsInterface)
                {
                    if (depth >= MaxDepth) return current;
                    GameObject child = null;
                    foreach (Transform c in Place(owner, childPath).transform.children) if (c.name == name) child = c.gameObject;
                    Description.Entry e = d.At(childPath);
                    bool concrete = !t.IsAbstract && !t.IsInterface;
                    if (child is null && !concrete && (e is null || e.Components.Count == 0)) return current;
                    if (child is null && concrete && t != typeof(GameObject) && t != typeof(Transform) && OnChain(owner, t)) return current;
                    child = Child(owner, childPath, name);
                    object result;
                    if (t == typeof(GameObject)) result = child;
                    else if (t == typeof(Transform)) result = child.transform;
                    else
                    {
                        result = child.GetComponent(t);
                        if (result is null && concrete && !OnChain(owner, t)) result = child.AddRaw(t);
                    }
                    FillObject(child, childPath, depth + 1);
                    return result ?? current;
                }
                if (typeof(Object).IsAssignableFrom(t))
                {
                    // An unset asset field such as a texture receives a new empty instance named
                    // after the field; in Unity such a field stays null until something is
                    // assigned to it.
                    if (current is not null || t.IsAbstract || t == typeof(Object)) return current;
                    Object asset = (Object)Activator.CreateInstance(t, true);
                    asset.name = name;
                    return asset;
                }
                Type elem = Serialization.Element(t);
                if (elem is not null)
                {
                    Description.Entry e = d.At(childPath);
                    if (e is null || e.Length < 0) return current ?? (t.IsArray ? (object)Array.CreateInstance(elem, 0) : Activator.CreateInstance(t));
                    IList items = t.IsArray ? (IList)Array.CreateInstance(elem, e.Length) : (IList)Activator.CreateInstance(t);
                    for (int i = 0; i < e.Length; i++)
                    {
                        object item = Make(elem, name + i, owner, path, depth, null);
                        if (item is null && elem.IsValueType) item = Activator.CreateInstance(elem);
                        if (t.IsArray) items[i] = item; else items.Add(item);
                    }
                    return items;
                }
                if (t == typeof(string)) return current ?? "";
                if (Serialization.IsSerializableClass(t))
                {
                    if (depth >= MaxDepth) return current;
                    object inst = current ?? Activator.CreateInstance(t, true);
                    FillFields(inst, t, owner, path, depth + 1);
                    return inst;
                }
                return current;
            }
        }
    }

    static class Cloner
    {
        internal static Object Instantiate(Object original)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Assets other than objects and components get a shallow field copy, so an array or
            // list field is shared with the original; Unity clones through serialization, so the
            // copy gets its own collections.
            if (source is null)
            {
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            // The clone is placed under the original's parent when that parent still exists;
            // Unity's Instantiate without a parent argument puts the clone at the scene root
            // instead.
            Transform parent = source.transform.parentT;
            if (parent is not null && Object.Alive(parent))
            {
                clone.transform.parentT = parent;
                parent.children.Add(clone.transform);
                Engine.SetInScene(clone, parent.gameObject.inScene);
            }
            else
            {
                Engine.SetInScene(clone, true);
                Engine.Roots.Add(clone);
            }
            if (clone.inScene) Engine.Activate(clone);
            return map[original];
        }

        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            map ??= new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = Copy(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                if (pair.Key is Component c && !(c is Transform))
                    foreach (FieldInfo f in Serialization.Fields(c.GetType()))
                        f.SetValue(pair.Value, Value(f.GetValue(c), map, 0));
            return clone;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name, false) { tag = source.tag };
            go.activeFlag = source.activeFlag;
            Transform s = source.transform, t = go.transform;
            t.localPosition = s.localPosition; t.localScale = s.localScale; t.localEulerAngles = s.localEulerAngles;
            if (parent is not null) { t.parentT = parent; parent.children.Add(t); }
            map[source] = go;
            map[s] = t;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = go.AddRaw(c.GetType());
                if (c is Behaviour b) ((Behaviour)cc).enabled = b.enabled;
                map[c] = cc;
            }
            foreach (Transform child in s.children.ToArray()) if (!child.destroyed) Copy(child.gameObject, t, map);
            return go;
        }

        static object Value(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v is null || v is string || v.GetType().IsValueType) return v;
            if (v is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Type t = v.GetType();
            if (t.IsArray)
            {
                Array src = (Array)v, dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++) dst.SetValue(Value(src.GetValue(i), map, depth), i);
                return dst;
            }
            if (v is IList list && Serialization.Element(t) is not null)
            {
                IList dst = (IList)Activator.CreateInstance(t);
                foreach (object item in list) dst.Add(Value(item, map, depth));
                return dst;
            }
            if (!Serialization.IsSerializableClass(t)) return v;
            if (depth >= 10) return null;
            object copy = Activator.CreateInstance(t, true);
            foreach (FieldInfo f in Serialization.Fields(t)) f.SetValue(copy, Value(f.GetValue(v), map, depth + 1));
            return copy;
        }
    }
}
