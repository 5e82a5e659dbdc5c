/*
 * Records a reference to one entity by cluster id, name, type and namespace. The constructor
 * stores all four in readonly fields and the getters return them unchanged. Nothing is validated,
 * so null strings pass straight through.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
    class CnsKubernetesEntityReferenceImpl : CnsKubernetesEntityReferenceInterop
   {
      private readonly string _kubernetesClusterId;
      private readonly string _entityName;
      private readonly CnsKubernetesEntityType _entityType;
      private readonly string _namespace;
      /// <summary>
      /// Order is cluster id, name, type, then namespace. Three of the four arguments are strings,
      /// so a mix-up still compiles and yields wrong values.
      /// </summary>
      public CnsKubernetesEntityReferenceImpl(string kubernetesClusterId, string entityName, CnsKubernetesEntityType entityType, string cnsNamespace)
      {
         _kubernetesClusterId = kubernetesClusterId;
         _entityName = entityName;
         _entityType = entityType;
         _namespace = cnsNamespace;
      }

      public string KubernetesClusterId
      {
         get
         {
            return _kubernetesClusterId;
         }
      }

      public string EntityName
      {
         get
         {
            return _entityName;
         }
      }

      public string Namespace
      {
         get
         {
            return _namespace;
         }
      }

      public CnsKubernetesEntityType EntityType
      {
         get
         {
            return _entityType;
         }
      }
   }
}
