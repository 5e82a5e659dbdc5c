using System.Collections.Generic;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// A producer and consumer queue. Writers pulse and one drainer blocks until output arrives.
    /// </summary>
    public class OutputSink : ThreadSafeList
    {
        public override void Add(object item)
        {
            lock (SyncRoot)
            {
                base.Add(item);
                // wake up the drain that is waiting
                Monitor.Pulse(SyncRoot);
            }
        }

        public override void AddRange(IEnumerable<object> collection)
        {
            lock (SyncRoot)
            {
                base.AddRange(collection);
                // wake up the drain that is waiting
                Monitor.Pulse(SyncRoot);
            }
        }

        public List<object> DrainItems()
        {
            lock (SyncRoot)
            {
                List<object> result = base.GetAllItems();

                // if there are no output items, wait for them to appear
                while (result.Count == 0)
                {
                    Monitor.Wait(SyncRoot);
                    result = base.GetAllItems();
                }
                return result;
            }
        }
    }
}
