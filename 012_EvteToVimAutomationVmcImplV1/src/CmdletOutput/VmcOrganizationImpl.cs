/*
 * Builds an organization output object from the API model. It keeps the creation and update dates
 * with the time of day dropped, wraps creator and updater as user objects, and records the active
 * flag supplied by the caller. Host, cluster and SDDC limits are read from the model's string
 * property map and parsed to nullable ints.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcOrganizationImpl : VmcNamedObjectImpl, VmcOrganizationInterop
   {
      public VmcOrganizationImpl(evteto.vmc.model.Organization view, bool isActive, string connectionId)
         : base(view.GetId(), view.GetDisplayName(), "Org", connectionId)
      {
         Uid = DistinguishedName.AppendRdn(connectionId, "Org", view.GetId());
         // Date drops the time of day, so a creation at 14:30 reads as midnight of that day.
         CreatedDate = view.GetCreated().Date;
         CreatedBy = new VmcUserImpl(view.GetUserId(), view.GetUserName(), "User", connectionId);
         UpdatedDate = view.GetUpdated().Date;
         UpdatedBy = new VmcUserImpl(view.GetUpdatedByUserId(), view.GetUpdatedByUserName(), "User", connectionId);
         IsActive = isActive;

         // The map itself may be null; TryParseIntPropertyValue handles that, so every limit then
         // stays null.
         var properties = view.GetProperties()?.GetValues();
         MinHostsPerSddc = TryParseIntPropertyValue(properties, "minHostsPerSddc");
         MaxHostsPerSddc = TryParseIntPropertyValue(properties, "maxHostsPerSddc");
         SddcLimit = TryParseIntPropertyValue(properties, "sddcLimit");
         HostLimit = TryParseIntPropertyValue(properties, "hostLimit");
         MaxClustersPerSddc = TryParseIntPropertyValue(properties, "maxClustersPerSDDC");
      }

      /// <summary>
      /// Returns null when the map is null, the key is missing, or its value is null or not an
      /// integer. For example, "12" gives 12, while "12.5" or "abc" gives null. Keys match the way
      /// the map compares them, so "maxClustersPerSDDC" must keep its casing.
      /// </summary>
      private int? TryParseIntPropertyValue(IDictionary<string, string> properties, string key)
      {
         int? value = null;
         if (properties != null && properties.ContainsKey(key))
         {
            string propertyValue = properties[key];
            if (propertyValue != null)
            {
               if (int.TryParse(propertyValue, out var result))
               {
                  value = result;
               }
            }
         }

        return value;
      }

      public int? MinHostsPerSddc { get; }
      public int? MaxHostsPerSddc { get; }
      public int? MaxClustersPerSddc { get; }
      public int? SddcLimit { get; }
      public int? HostLimit { get; }
      public DateTime CreatedDate { get; }
      public DateTime UpdatedDate { get; }
      public VmcUser CreatedBy { get; }
      public VmcUser UpdatedBy { get; }
      public bool IsActive { get; }
      public string Uid { get; }
   }
}
