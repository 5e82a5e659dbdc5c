/*
 * Wraps a metadata source and keeps a read-only snapshot of its components, taken on the first
 * enumeration or when Refresh is called. Later enumerations reuse that snapshot, so changes in the
 * wrapped source show only after Refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using evteto.vapi.metadata.metamodel;

using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
    public class CachingMetadataSource : MetadataSource
    {
        private readonly MetadataSource _metadataSource;
        private IReadOnlyCollection<ComponentInfo> _cachedMetadata;

        public CachingMetadataSource(MetadataSource metadataSource)
        {
            _metadataSource = metadataSource ?? throw new ArgumentNullException(nameof(metadataSource));
        }

        public void Refresh()
        {
            // Replaces the whole snapshot; enumerators already handed out keep iterating the old
            // list.
            _cachedMetadata = _metadataSource.ToList().AsReadOnly();
        }

        public IEnumerator<ComponentInfo> GetEnumerator()
        {
            if (_cachedMetadata == null)
            {
                Refresh();
            }

            return _cachedMetadata.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
