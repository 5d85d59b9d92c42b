// Stand-in for the SmartFox client API (not the real library): a map of typed values.
using System.Collections.Generic;
using System.Linq;

namespace Sfs2X.Entities.Data
{
    public class SFSObject : ISFSObject
    {
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

        public bool ContainsKey(string key)
        {
            return _data.ContainsKey(key);
        }

        public void PutInt(string key, int val)
        {
            _data[key] = val;
        }

        public int GetInt(string key)
        {
            object val;
            return _data.TryGetValue(key, out val) ? (int)val : 0;
        }

        public void PutUtfString(string key, string val)
        {
            _data[key] = val;
        }

        public string GetUtfString(string key)
        {
            object val;
            return _data.TryGetValue(key, out val) ? (string)val : null;
        }

        public void PutIntArray(string key, int[] val)
        {
            _data[key] = val;
        }

        public int[] GetIntArray(string key)
        {
            object val;
            return _data.TryGetValue(key, out val) ? (int[])val : null;
        }

        public void PutUtfStringArray(string key, string[] val)
        {
            _data[key] = val;
        }

        public string[] GetUtfStringArray(string key)
        {
            object val;
            return _data.TryGetValue(key, out val) ? (string[])val : null;
        }

        /// <summary>
        /// Unlike SmartFox's GetDump, which prints a typed multi-line tree, this gives one flat
        /// line of key: value pairs.
        /// </summary>
        public string GetDump()
        {
            return "{" + string.Join(", ", _data.Select(e => e.Key + ": " + Dump(e.Value))) + "}";
        }

        private static string Dump(object val)
        {
            System.Collections.IEnumerable list = val as System.Collections.IEnumerable;
            return val is string || list == null ? val.ToString() : "[" + string.Join(",", list.Cast<object>()) + "]";
        }
    }
}
