/*
 * Works out which servers a Cis cmdlet targets. When a derived cmdlet declares a 'Server' property
 * holding a VIConnection or an array of them, that value is turned into a list; otherwise that
 * list stays null. The default list comes from the session's stored CisServer array and reports a
 * not-connected error when that array is null or empty. Obsolete-warning display follows the
 * shared settings manager.
 */
using System.Collections.Generic;
using System.Management.Automation;
using System.Reflection;

using EvteTo.VimAutomation.Cis.Core.Commands.Util;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Cis.Core.Commands.Cmdlets
{
   /// <summary>
   /// Base class for all Cis cmdlets.
   /// </summary>
   public abstract class BaseCmdlet : EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.BaseCmdlet
   {
      protected override List<VIConnection> TryGetDefaultConnectionList()
      {
         // Reads the CisServer array stored in the global default-servers variable through the
         // shared session manager.
         var cisServers = PSSession.ConnectionManager.GetDefaultSeversFromPSVariable(this.SessionState);

         // A missing variable and an empty array are treated alike, as no connected server.
         if (cisServers == null || cisServers.Length == 0)
         {
            MessageHelper.ThrowNotConnectedError();
         }

         // Each CisServer is upcast so the result matches the base class's VIConnection list type.
         return cisServers.UpcastList<CisServer, VIConnection>();
      }

      public override List<VIConnection> ConnectionListFromParameter
      {
         get
         {
            List<VIConnection> connectionList = null;
            // First check if the parameter 'Server' is set and is of type VIConnection
            PropertyInfo serverProperty = GetType().GetProperty("Server");
            // Server is looked up by reflection because only some derived cmdlets declare it;
            // without it the result stays null.
            if (serverProperty != null)
            {
               var server = serverProperty.GetValue(this, null);
               // A null value or a property whose type is not a VIConnection leaves the list null.
               if (server != null && IsVIConnectionParameter(serverProperty))
               {
                  // An array value fills the list element by element; a single value becomes a
                  // one-element list.
                  connectionList = new List<VIConnection>(serverProperty.PropertyType.IsArray ? (VIConnection[]) server : new[] { (VIConnection) server });
               }
            }
            return connectionList;
         }
      }

      /// <summary>
      /// Checks if a parameter is of type VIConnection
      /// </summary>
      /// <param name="parameter"></param>
      /// <returns></returns>
      protected static bool IsVIConnectionParameter(PropertyInfo parameter)
      {
         // For array properties the element type is tested, so both VIConnection and
         // VIConnection[] qualify.
         var parameterType =
            parameter.PropertyType.IsArray ? parameter.PropertyType.GetElementType() : parameter.PropertyType;
         return typeof(VIConnection).IsAssignableFrom(parameterType);
      }

      /// <summary>
      /// Should the cmdlet output deprecation warnings?
      /// </summary>
      protected override bool DisplayObsoleteWarnings
      {
         get
         {
            return EvteTo.VimAutomation.ViCore.Util10.SettingsManager.DisplayObsoleteWarnings;
         }
      }
   }
}
