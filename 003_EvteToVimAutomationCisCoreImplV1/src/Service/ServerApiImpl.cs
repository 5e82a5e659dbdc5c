/*
 * Routes raw operation calls and component metadata lookups through one shared CIS connection.
 * InvokeOperation checks the connection and then passes the stub configuration's security context,
 * while the component queries build a new Component service stub on each call.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Impl.V1.Session;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1.Service
{
   internal class ServerApiImpl : ServerApi
   {
      public CisConnectionServiceImpl Connection { get; private set; }

      public ServerApiImpl(CisConnectionServiceImpl serverConnectionServiceImpl)
      {
         Connection = serverConnectionServiceImpl;
      }

      public MethodResult InvokeOperation(string serviceId, string operationId, IDataValue input)
      {
         Connection.AssertConnected();
         // The first null leaves the execution context without application context; the trailing
         // null is passed straight to Invoke.
         return Connection.ApiProviderStub.Invoke(serviceId, operationId, input,
            new ExecutionContext(null, Connection.ApiStubConfiguration.GetSecurityContext()), null);
      }

      public List<string> GetComponentIds()
      {
         return Connection.CreateServiceStub<Component>().List();
      }

      public ComponentData GetComponentDefinition(string componentId)
      {
         return Connection.CreateServiceStub<Component>().Get(componentId);
      }
   }
}
