using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;

using CisCoreServiceFactory = EvteTo.VimAutomation.Cis.Core.Interop.V1.CisServiceFactory;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Retrieves information about the services available on the instance that the user is connected to.</para>
   /// <para type="description">The Get-CisService cmdlet retrieves information about services that have been registered to 
   /// the Service Management infrastructure. The information is retrieved from all systems connected in Single Sign-On domain. 
   /// The cmdlet allows filtering by service name.</para>
   /// <example>
   ///   <code>PS F:\> get-CisService com.evteto.vcenter.inventory_service</code>
   ///   <para>This command retrieves details about the specified service.</para>
   /// </example>
   /// </summary>
   [Cmdlet(VerbsCommon.Get,
           "CisService",
           ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(PSObject))]
   public class GetCisService : GetCisServiceBase
   {
      #region Constructors

      public GetCisService()
      {
      }

      #endregion

      #region Cmdlet parameters

      /// <summary>
      /// <para type="description">Retrieves a list of vCenter servers whose service instances are to be displayed. You can use wild cards '*' in name For more information about wild cards in PowerCLI, see the Get-Help about_wild cards online help topic.</para>
      /// </summary>
      [Parameter(Position = 0)]
      [ValidateNotNullOrEmpty]
      public override string[] Name { get; set; }

      [Parameter]
      [VimAutomation.Sdk.Util10Ps.BaseCmdlet.ObnArgumentTransformation(typeof(CisServer), Critical = true)]
      public override CisServer[] Server { get; set; }

      #endregion

      #region Overrides

      protected override string DefaultCisServersVariableName { get; } = "DefaultCisServers";

      protected override CisClientManagerBase ClientManager { get; } = CisCoreServiceFactory.CisCoreService.ClientManager;

      override protected VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker CreateCmdletWorker(ThreadSafeList outputSink,
          string connectionId,
          List<CisObjectInterop> moList,
          string[] name)
      {
         return new GetCisServiceWhiteListWorker(outputSink, connectionId, moList, name, ClientManager);
      }

      #endregion

      /// <summary>
      /// Filters the services found on one connection down to those the CLI metadata service
      /// exposes. If that service is absent, everything passes.
      /// </summary>
      internal class GetCisServiceWhiteListWorker : GetCisServiceWorker
      {
         /// <summary>
         /// The metadata service whose "list" method provides the CLI namespace paths used as the
         /// allow-list.
         /// </summary>
         private const string CliCommandServiceName = "com.evteto.vapi.metadata.cli.command";

         private List<string> _servicesWhiteList;
         private bool _servicesWhiteListInitialized;

         public GetCisServiceWhiteListWorker(ThreadSafeList outputSink,
                                            string connectionId,
                                            List<CisObjectInterop> moList,
                                            string[] name,
                                            CisClientManagerBase clientManager)
            : base(outputSink, connectionId, moList, name, clientManager)
         {
         }

         protected override List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList)
         {
            // Name is passed straight to the server-side lookup. The allow-list is applied only
            // afterwards, on the results.
            var result = ((CisClientBase)ClientManager.GetClientByConnectionId(ConnectionId)).CoreService.GetCisService(Name);
            foreach (PSObject item in result)
            {
               // Both sides are normalized the same way, so names differing only in case or
               // underscores still match. For example, "Com.Foo_Bar" becomes "com.foobar".
               var serviceName = ToLowerCaseWithoutUnderscores(item.Properties["Name"].Value.ToString());
               // A null allow-list means the metadata service was not found, and then no filtering
               // is done. An empty list, by contrast, hides every service.
               if (ServicesWhiteList == null || ServicesWhiteList.Contains(serviceName))
               {
                  WriteOutput(item);
               }
            }

            // No tasks are created; all output goes through WriteOutput.
            return null;
         }

         public List<string> ServicesWhiteList
         {
            get
            {
               // A separate flag is used because a null list is a valid cached result. Checking
               // for null instead would query the server again on every read.
               if (!_servicesWhiteListInitialized)
               {
                  _servicesWhiteList = GetServicesWhiteList();
                  _servicesWhiteListInitialized = true;
               }

               return _servicesWhiteList;
            }
         }

         private List<string> GetServicesWhiteList()
         {
            List<string> result = null;
            var connection = (CisClientBase)ClientManager.GetClientByConnectionId(ConnectionId);

            PSObject getCliCommandServiceMethod = connection.CoreService.GetCisService(new[] { CliCommandServiceName }).FirstOrDefault();
            if (getCliCommandServiceMethod != null)
            {
               result = new List<string>();
               // List all CLI namespaces in each CLI command service
               var cliNamespaces = (IEnumerable)getCliCommandServiceMethod.Methods["list"].Invoke();
               foreach (PSObject cliNamespace in cliNamespaces)
               {
                  var serviceName = ToLowerCaseWithoutUnderscores(cliNamespace.Properties["path"].Value.ToString());
                  // Duplicates are dropped after normalization. Contains is a linear scan, so this
                  // is quadratic in the number of namespaces.
                  if (!result.Contains(serviceName))
                  {
                     result.Add(serviceName);
                  }
               }
            }

            return result;
         }

         private string ToLowerCaseWithoutUnderscores(string serviceName)
         {
            return serviceName.ToLowerInvariant().Replace("_", "");
         }
      }
   }
}
