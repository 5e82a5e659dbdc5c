using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Storage.Commands
{
   /// <summary>
   /// The base class of all Storage cmdlets
   /// </summary>
   public abstract class StorageCmdletBase : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.BaseCmdlet
   {
      protected const string DEFAULT_PARAMETER_SET = "Default";
      protected const string DefaultParamSet = DEFAULT_PARAMETER_SET;

      /// <summary>
      /// Performs the work that is specific to the cmdlet
      /// </summary>
      /// <param name="client"></param>
      /// <param name="moList"></param>
      /// <returns></returns>
      protected abstract List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList);

      /// <summary>
      /// Get the list of VIServers supplied as input to the Server parameter
      /// </summary>
      public override List<VIConnection> ConnectionListFromParameter
      {
         get
         {
            List<VIConnection> viConnectionList = null;
            // The Server property is found by reflection, so derived cmdlets may declare it as a
            // single connection or an array; a cmdlet without it yields null.
            PropertyInfo connectionListParameter = GetType().GetProperty("Server");

            if (connectionListParameter != null)
            {
               var connection = connectionListParameter.GetValue(this, null);

               // A Server property whose type is not VIConnection-based is ignored, and the result
               // stays null just as if no servers had been given.
               if (connection != null && IsVIConnectionParameter(connectionListParameter))
               {
                  // A single connection is wrapped in a one-element array so both property shapes
                  // produce the same list.
                  VIConnection[] viconnectionArray = connectionListParameter.PropertyType.IsArray
                     ? (VIConnection[])connection
                     : new VIConnection[] { (VIConnection)connection };

                  viConnectionList = new List<VIConnection>(viconnectionArray);
               }
            }
            // Null, not an empty list, means no servers were supplied.
            return viConnectionList;
         }
      }

      /// <summary>
      /// Determines whether the specified parameter contains VIConnection objects
      /// </summary>
      /// <param name="parameter">
      /// The PropertyInfo of the servers parameter property
      /// </param>
      /// <returns>
      /// True if the specified parameter contains VIConnection objects, false otherwise.
      /// </returns>
      protected static bool IsVIConnectionParameter(PropertyInfo parameter)
      {
         System.Type parameterType = parameter.PropertyType;

         if (parameterType.IsArray)
         {
            parameterType = parameterType.GetElementType();
         }
         // Array properties are judged by their element type, so both VIConnection and
         // VIConnection[] count.
         return typeof(VIConnection).IsAssignableFrom(parameterType);
      }

      /// <summary>
      /// Gets the default VIServer object if it is defined.
      /// </summary>
      /// <returns></returns>
      protected override List<VIConnection> TryGetDefaultConnectionList()
      {
         var conn = SessionStateManager.GetDefaultVISeversFromPSVariable(SessionState);
         // A missing or empty default server list raises the not-connected error instead of
         // returning an empty list.
         if ((conn == null) || (conn.Length == 0))
         {
            MessageHelper.ThrowNotConnectedError();
         }

         return CommonUtil.UpcastList<VIServer, VIConnection>(conn);
      }

      /// <summary>
      /// Sets up the client and downcasts the MO's list.
      /// </summary>
      /// <param name="connection"></param>
      /// <param name="moList"></param>
      /// <returns></returns>
      protected sealed override List<TaskInterop> DoWork(
                        VIConnection connection,
                        List<VIObjectCoreInterop> moList)
      {
         StorageClient client = null;

         // A null connection leaves the client null, so derived DoWork overrides must allow a null
         // client.
         if (connection != null)
         {
            client = StorageServiceFactory.StorageCoreService.ClientManager.
                       GetClientByConnectionId(connection.Id);
         }

         // Both type arguments are the same, so the list keeps its element type before being
         // passed to the storage-specific overload.
         var downCastMoList = moList.DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>();

         return DoWork(client, downCastMoList).UpcastList<TaskInterop, TaskInterop>();
      }

      protected override bool DisplayObsoleteWarnings => SettingsManager.DisplayObsoleteWarnings;
   }

}
