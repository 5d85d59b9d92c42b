// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Entities.Data
{
    /// <summary>
    /// Unlike SmartFox's, declares only int and string accessors.
    /// </summary>
    public interface ISFSObject
    {
        bool ContainsKey(string key);
        void PutInt(string key, int val);
        int GetInt(string key);
        void PutUtfString(string key, string val);
        string GetUtfString(string key);
        void PutIntArray(string key, int[] val);
        int[] GetIntArray(string key);
        void PutUtfStringArray(string key, string[] val);
        string[] GetUtfStringArray(string key);
        string GetDump();
    }
}
