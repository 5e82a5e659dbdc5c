/*
 * Extends the base entity metadata with an entity type, a namespace and an array of referred
 * entities. The cluster id, name and label go to CnsEntityMetadataImpl, and the rest stays here
 * for read-only getters.
 */
using System.Collections;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
   class CnsKubernetesEntityMetadataImpl: CnsEntityMetadataImpl, CnsKubernetesEntityMetadataInterop
   {
      private readonly CnsKubernetesEntityType _entityType;
      private readonly string _namespace;
      private readonly CnsKubernetesEntityReference[] _referredEntity;
      public CnsKubernetesEntityMetadataImpl(
          string entityName,
          CnsKubernetesEntityType entityType,
          string cnsNamespace,
          CnsKubernetesEntityReference[] referredEntity,
          string kubernetesClusterId,
          Hashtable label
         ) : base(kubernetesClusterId, entityName, label)
      {
         _entityType = entityType;
         _namespace = cnsNamespace;
         _referredEntity = referredEntity;
      }

      public CnsKubernetesEntityType EntityType
      {
         get
         {
            return _entityType;
         }
      }

      public string Namespace
      {
         get
         {
            return _namespace;
         }
      }

      public CnsKubernetesEntityReference[] ReferredEntity
      {
         get
         {
            return _referredEntity;
         }
      }
   }
}
