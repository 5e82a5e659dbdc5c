/*
 * Holds a cluster id, entity name and label table fixed at construction and returns them through
 * getters. CnsKubernetesEntityMetadataImpl builds on it by passing those three values here.
 */
using System.Collections;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Cns
{
    class CnsEntityMetadataImpl : CnsEntityMetadataInterop
   {
      private readonly string _kubernetesClusterId;
      private readonly string _entityName;
      /// <summary>
      /// readonly fixes only the reference: Label returns the same Hashtable that was passed in, so
      /// changes to it are seen by every holder.
      /// </summary>
      private readonly Hashtable _label;
      public CnsEntityMetadataImpl(string kubernetesClusterId, string entityName, Hashtable label)
      {
         _kubernetesClusterId = kubernetesClusterId;
         _entityName = entityName;
         _label = label;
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

      public Hashtable Label
      {
         get
         {
            return _label;
         }
      }

   }
}
