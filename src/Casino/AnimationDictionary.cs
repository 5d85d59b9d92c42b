using System.Collections.Generic;
using static Context;

namespace Casino
{
    /// <summary>
    /// The table's animations, played one after another: each starts when the one before it
    /// calls Complete.
    /// </summary>
    public class AnimationDictionary
    {
        private readonly Queue<KeyValuePair<OnDeletegateNone, OnDeletegateNone>> _waiting = new Queue<KeyValuePair<OnDeletegateNone, OnDeletegateNone>>();
        private OnDeletegateNone _forceCompleteRunning;

        /// <summary>
        /// play starts the animation; forceComplete ends it at once. Both end with Complete.
        /// </summary>
        public void Add(OnDeletegateNone play, OnDeletegateNone forceComplete)
        {
            _waiting.Enqueue(new KeyValuePair<OnDeletegateNone, OnDeletegateNone>(play, forceComplete));
            if (_forceCompleteRunning == null)
            {
                PlayNext();
            }
        }

        public void Complete()
        {
            _forceCompleteRunning = null;
            PlayNext();
        }

        /// <summary>
        /// Ends the running animation and every waiting one at once.
        /// </summary>
        public void ForceCompleteAnimation()
        {
            while (_forceCompleteRunning != null)
            {
                _forceCompleteRunning();
            }
        }

        public void Clear()
        {
            _waiting.Clear();
            _forceCompleteRunning = null;
        }

        private void PlayNext()
        {
            if (_waiting.Count > 0)
            {
                KeyValuePair<OnDeletegateNone, OnDeletegateNone> next = _waiting.Dequeue();
                _forceCompleteRunning = next.Value;
                next.Key();
            }
        }
    }
}
