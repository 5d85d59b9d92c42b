// Stand-in for the SmartFox client API (not the real library): no socket, the requests go to the
// in-process game server stand-in, whose answers come back as events to the listeners.
using System;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;

namespace Sfs2X
{
    public class SmartFox
    {
        private readonly Dictionary<string, EventListenerDelegate> _listeners = new Dictionary<string, EventListenerDelegate>();
        private readonly Queue<SFSEvent> _events = new Queue<SFSEvent>();

        public SmartFox()
        {
            GameServer = new Server.GameServer(this);
        }

        public Server.GameServer GameServer { get; private set; }

        public User MySelf { get; internal set; }

        public Room LastJoinedRoom
        {
            get { return MySelf != null && GameServer.Room.UserList.Contains(MySelf) ? GameServer.Room : null; }
        }

        public void Send(IRequest request)
        {
            GameServer.Handle(request);
        }

        public void AddEventListener(string eventType, EventListenerDelegate listener)
        {
            EventListenerDelegate current;
            _listeners.TryGetValue(eventType, out current);
            _listeners[eventType] = current + listener;
        }

        public void RemoveEventListener(string eventType, EventListenerDelegate listener)
        {
            EventListenerDelegate current;
            if (_listeners.TryGetValue(eventType, out current))
            {
                _listeners[eventType] = current - listener;
            }
        }

        internal void Dispatch(string eventType, Dictionary<string, object> parameters)
        {
            _events.Enqueue(new SFSEvent(eventType, parameters));
        }

        /// <summary>
        /// Hands the events received since the last call to their listeners, on the caller's thread.
        /// </summary>
        public void ProcessEvents()
        {
            while (_events.Count > 0)
            {
                SFSEvent evt = _events.Dequeue();
                EventListenerDelegate listeners;
                if (_listeners.TryGetValue(evt.Type, out listeners) && listeners != null)
                {
                    listeners(evt);
                }
            }
        }
    }
}
