/*
 * Supplies metadata component definitions straight from the connected server. It lists the
 * component ids through the component API and fetches each component's info. Errors are turned
 * into a server exception with a fixed error id and message through the client's invocation
 * handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

using evteto.vapi.core;
using evteto.vapi.core.connector;
using evteto.vapi.exception;
using evteto.vapi.metadata.metamodel;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   public class CisServerMetadataSource : MetadataSource
   {
      private CisClientBase Client { get; set; }
      public CisServerMetadataSource(CisClientBase client)
      {
         // A null client is rejected here, so the Components lookups in GetEnumerator never run
         // against a missing client.
         if (client == null)
         {
            throw new ArgumentNullException("client");
         }

         Client = client;
      }

      public IEnumerator<ComponentInfo> GetEnumerator()
      {
         try
         {
            var componentApi = Client.Components.ConnectionBase.GetService<Component>();

            // List runs inside the try, but Select is deferred: Get and GetInfo for each id run
            // only as the caller advances the enumerator. By then control has left the try, so
            // errors from those calls are not converted by the catch below.
            return componentApi
                     .List()
                     .Select(componentId => componentApi.Get(componentId).GetInfo())
                     .GetEnumerator();
         }
         catch (Exception e)
         {
            throw Client.Components.InvocationHandler.ConvertServerException(
               e,
               "EvteTo.VimAutomation.Cis.Core.Util10.Service.CisServerMetadataSource.GetEnumerator.Error",
               "An error occured while retrieving Api component definitions.");
         }
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }
   }
}
