using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using System;
using System.Collections;
using System.Collections.Generic;
using evteto.vapi.metadata.metamodel;
using vmwme = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// Wrapper around a collection of other metadata sources.
   /// </summary>
   public class AggregatedMetadataSource:
      MetadataSource
   {
      private readonly IEnumerable<MetadataSource> _metadataSources;

      /// <summary>
      /// Creates a metadata source wrapper around a collection of other metadata sources.
      /// </summary>
      /// 
      /// <param name="metadataSources">
      /// The metadata sources to combine into a single source.
      /// </param>
      /// 
      /// <exception cref="ArgumentNullException">
      /// The <paramref name="metadataSources"/> parameter is <c>null</c>.
      /// </exception>
      public AggregatedMetadataSource(IEnumerable<MetadataSource> metadataSources)
      {
         if (metadataSources == null) throw new ArgumentNullException("metadataSources");

         this._metadataSources = metadataSources;
      }

      /// <summary>
      /// Sources are enumerated again on each call and the results are concatenated in order;
      /// duplicates are kept.
      /// </summary>
      public IEnumerator<ComponentInfo> GetEnumerator()
      {
         var aggregatedData = new List<ComponentInfo>();

         // Combine all metadata sources in a single collection.
         foreach (var metadataSource in this._metadataSources)
         {
            aggregatedData.AddRange(metadataSource);
         }

         return aggregatedData.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return this.GetEnumerator();
      }
   }
}
