#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Container for additional metadata about a Kubernetes entity.
    /// </summary>
    public class CnsKubernetesEntityMetadata : EvteTo.Vsan.Views.CnsEntityMetadata
    {
        /// <summary>
        /// Extends the shared entity metadata with a Kubernetes entity type, a namespace and
        /// referenced entities.
        /// </summary>
        public string EntityType { get; set; }
        public string Namespace { get; set; }
        public CnsKubernetesEntityReference[] ReferredEntity { get; set; }
    }
}
