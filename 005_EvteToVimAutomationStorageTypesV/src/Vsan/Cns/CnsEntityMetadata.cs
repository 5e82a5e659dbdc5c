/*
 * Read-only metadata for one Kubernetes entity, keyed by its cluster id and name. Volume metadata
 * holds these as an array.
 */
using System.Collections;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns
{
    public interface CnsEntityMetadata
    {
        string KubernetesClusterId
        {
            get;
        }

        string EntityName
        {
            get;
        }

        /// <summary>
        /// Non-generic Hashtable, so keys and values come back as object and callers must cast
        /// them.
        /// </summary>
        Hashtable Label
        {
            get;
        }

    }
}
