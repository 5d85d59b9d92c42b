// Stand-in for UnityEngine.Resources (the Unity engine is not rebuilt here). A TextAsset is the text
// file under the output's Resources folder; a prefab is the GameObject the host registered under its
// path; art and sound are blank placeholders named by their path.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// Takes a tree that the host built inactive as the prefab at path.
        /// </summary>
        public static void Register(string path, GameObject prefab)
        {
            Engine.StoreAsset(prefab);
            prefabs[path] = prefab;
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(GameObject));
        }

        private static Object Load(string path, System.Type type)
        {
            if (type == typeof(TextAsset))
            {
                string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".txt");
                return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
            }
            if (type == typeof(GameObject))
            {
                GameObject prefab;
                return prefabs.TryGetValue(path, out prefab) ? prefab : null;
            }
            Object placeholder = (Object)System.Activator.CreateInstance(type);
            placeholder.name = path;
            return placeholder;
        }
    }
}
