using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using evteto.vapi.metadata.metamodel;

using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// Tries each metadata source in order and returns the first one that yields any components.
   /// </summary>
   public class FallbackMetadataSource : MetadataSource
   {
      private readonly IEnumerable<MetadataSource> _metadataSources;

      public FallbackMetadataSource(IEnumerable<MetadataSource> metadataSources)
      {
         _metadataSources = metadataSources;
      }

      /// <summary>
      /// Returns all the component infos from the first metadata source.
      /// If no components are provided, it goes to next metadata source.
      /// In case of exception, the exception will be handled.
      /// Throws AggregateException, which contains all other thrown exceptions are thrown.
      /// The enumerator doesn't know whether the ComponentInfos contain all 
      /// the components from all the other metadata sources.
      /// </summary>
      public IEnumerator<ComponentInfo> GetEnumerator()
      {
         var componentInfos = new List<ComponentInfo>();
         var exceptions = new List<Exception>();

         foreach (MetadataSource metadataSource in _metadataSources)
         {
            try
            {
               // The whole source is materialized here, so errors raised during its enumeration
               // are caught below.
               componentInfos.AddRange(metadataSource.ToList());

               // Stopping at the first non-empty source means later sources are never read, even
               // if they hold extra components.
               if (componentInfos.Any())
               {
                  break;
               }
               else
               {
                  CoreServiceFactory.CoreService.Diagnostics.WriteInfo("No metadata was returned from the current metadata source " +
                     $"( {metadataSource.GetType().FullName}#{metadataSource.GetHashCode()} ). Skipping to the next.");
               }
            }
            catch (Exception ex)
            {
               // Failures are collected rather than thrown so the next source still gets a chance.
               exceptions.Add(ex);

               CoreServiceFactory.CoreService.Diagnostics.WriteInfo("There was an error retrieving metadata from the current metadata source. " +
                  $"( {metadataSource.GetType().FullName}#{metadataSource.GetHashCode()} ). Skipping to the next.", ex);
            }
         }

         // Empty from every source, or no sources at all, ends in an AggregateException; it holds
         // only the errors seen, and may hold none when every source simply returned nothing.
         if (!componentInfos.Any())
         {
            throw new AggregateException("There was an error retrieving the metadata", exceptions);
         }

         // The list is fully built, so the caller's enumeration no longer touches any source.
         return componentInfos.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }
   }
}
