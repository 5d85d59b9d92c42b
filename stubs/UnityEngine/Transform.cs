// Stand-in for UnityEngine.Transform (the Unity engine is not rebuilt here).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Transform _parent;
        /// <summary>
        /// Unlike Unity's world position, this plain field ignores the parent and does not move
        /// with it.
        /// </summary>
        public Vector3 position;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent)
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
            }
            _parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
                if (gameObject.activeInHierarchy)
                {
                    Engine.Awake(gameObject);
                }
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Unlike Unity, which reorders the scene roots, this throws on a root.
        /// </summary>
        public void SetSiblingIndex(int index)
        {
            _parent.children.Remove(this);
            _parent.children.Insert(index, this);
        }

        /// <summary>
        /// Finds a child by name; a path such as "Yes/Label" goes down one level per part.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(c => c.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }
    }
}
