// Stand-in for UnityEngine.Object (the Unity engine is not rebuilt here).
namespace UnityEngine
{
    public class Object
    {
        private string _name;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }

        /// <summary>
        /// Copies a GameObject tree, or the tree of a component's GameObject, and points the copy's
        /// fields at the copied objects.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }
    }
}
