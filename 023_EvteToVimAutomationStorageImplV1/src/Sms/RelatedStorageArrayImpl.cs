/*
 * Describes one related storage array with four values: an active flag, an array identifier, a
 * manageable flag and an integer priority. All are fixed by the internal constructor and exposed
 * through read-only getters.
 */
using EvteTo.VimAutomation.Storage.Impl.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
    internal class RelatedStorageArrayImpl : Interop.V1.Sms.RelatedStorageArrayInterop, RelatedStorageArray
    {
        private bool _active;
        private string _arrayId;
        private bool _manageable;
        private int _priority;

        /// <summary>
        /// Assigns each argument to its field unchanged. Priority has no range check, so zero or
        /// negative values pass through, and arrayId may be null.
        /// </summary>
        internal RelatedStorageArrayImpl(bool active,
                                         string arrayId,
                                         bool manageable,
                                         int priority)
        {
            _active = active;
            _arrayId = arrayId;
            _manageable = manageable;
            _priority = priority;
        }

        public bool Active
        {
            get { return _active; }
        }

        public string ArrayId
        {
            get { return _arrayId; }
        }

        public bool Manageable
        {
            get { return _manageable; }
        }

        public int Priority
        {
            get { return _priority; }
        }
    }
}
