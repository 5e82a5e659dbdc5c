using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm.Replication
{
# if SDK_INCLUDED
public
#else
internal
#endif
 class SpbmReplicationPairImpl : SpbmReplicationPairInterop
    {
        private SpbmReplicationGroup _source;
        private SpbmReplicationGroup _target;

        internal SpbmReplicationPairImpl(SpbmReplicationGroup source, SpbmReplicationGroup target)
        {
            _source = source;
            _target = target;
        }

        public SpbmReplicationGroup Source
        {
            get
            {
                return _source;
            }
        }

        public SpbmReplicationGroup Target
        {
            get
            {
                return _target;
            }
        }

        public override string ToString()
        {
            return string.Format("Source={0};Target={1}", _source.Name, _target.Name);
        }
    }
}
