// Part of the stand-in for the broker's servers: delivers a connection's events one after the other on its own
// background thread, as the broker's library raises them from its network thread (the code marshals with Invoke itself).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Stubs
{
    internal sealed class EventQueue : IDisposable
    {
        private readonly BlockingCollection<Action> actions = new BlockingCollection<Action>();
        private volatile bool disposed;

        public EventQueue(string name)
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = name;
            thread.Start();
        }

        public void Post(Action action)
        {
            if (disposed) return;
            try { actions.Add(action); }
            catch (InvalidOperationException) { }
        }

        private void Run()
        {
            foreach (Action action in actions.GetConsumingEnumerable())
            {
                if (disposed) break;
                try { action(); }
                catch (Exception ex) { Trace.WriteLine("stand-in event handler failed: " + ex); }
            }
        }

        public void Dispose()
        {
            disposed = true;
            actions.CompleteAdding();
        }
    }
}
