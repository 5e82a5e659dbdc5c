using System;
using System.Linq;
using System.Management.Automation;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using OsVersion = EvteTo.Mirage.Types.OsVersion;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Gets information about pending devices available within Horizon Mirage.</para>
    /// <para type="description">The Get-MiragePendingDevice cmdlet connects to Horizon Mirage Server and retrieves information for pending devices available within this server. It provides parameters to look up information for pending device by device name, vendor name, os type, connected state and user name.</para>
    /// <para type="link" uri="Cmdlets/Get-MiragePendingDevice.html"></para>
    /// </summary>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice
    ///   </code>
    ///   <para>
    ///     Queries Horizon Mirage Server for the set of pending devices.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -Id <Id1>, <Id2>, ...
    ///   </code>
    ///   <para>
    ///     Gets pending devices related to ids which match at least one of the specified set of ids.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -Connected $true
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices which are connected.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -ModelName <Model1>, <Model2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices the ModelName of which match at least one of the specified set of ModelName.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -Name <Device1>, <WildcardDevice2>*, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices the names of which match at least one of the specified set of names.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -OS <OsType1>, <OsType2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the devices that are related to any of the specified operating systems.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -UserName <UserName1>, <UserName2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices connected to any of the specified user.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -VendorName <VendorName1>, <VendorName2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices the VendorName of which match the at least one of the specified set of VendorName.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MiragePendingDevice -Name <Device1>, <WildcardDevice2>*, ... -Id <Id1>, <Id2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of pending devices that match all of the specified criteria.
    ///   </para>
    /// </example>
    [OutputType(typeof(DeviceInfo))]
    [Cmdlet(VerbsCommon.Get, "MiragePendingDevice")]
    public class GetMiragePendingDevice : MirageBaseCmdlet
    {
        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of Name patterns. This field also allows the use of '*' to get devices whose name contains the given name as a prefix or suffix.</para>
        /// </summary>
        [Parameter(Position = 0)]
        [ValidateNotNull()]
        public string[] Name { get; set; }

        /// <summary>
        /// <para type="description">A Nullable boolean. Indicates whether the machine is connected or disconnected.</para>
        /// </summary>
        [Parameter()]
        public Nullable<bool> Connected { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of device Ids.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] Id { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of model names.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] ModelName { get; set; }

        /// <summary>
        /// <para type="description">An objects array. A list of objects of class OsVersion.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public OsVersion[] OS { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of username. Wildcard is not allowed.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] UserName { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of vendor names.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] VendorName { get; set; }

        /// <summary>
        /// Abstract method for implementing cmdlet-specific work.
        /// </summary>
        protected override void DoWorkImpl(MirageServer server)
        {
            // If the number of ids is less than maximum then make a single query to get information for all
            // those ids.
            if (Id == null || Id.Length <= MirageServer.MaxIdQueryNum)
            {
                // The id filter stays inside this query because at most 200 ids are given.
                var queryFilter = PreProcessFilter(false);
                var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryPendingDevice(server, queryFilter);
                WriteObject(outputInfo, true);
                // Returning here keeps the split path below from running as well.
                return;
            }

            // Otherwise divide ids into multiple sets, run each query separately and merge the results.
            var ids = Id.Select(id => IdParser.GetId(id, Constants.Device)).ToArray();
            // With more than 200 ids, the ids are removed from the filter and passed as a separate
            // device id list instead.
            var filter = PreProcessFilter(true);
            // The service receives the converted device ids separately, together with the filter
            // built from the remaining criteria.
            var info = MirageComponentServiceFactory.MirageComponentService.QueryPendingDevice(server, ids, filter);
            WriteObject(info, true);
        }

        /// <summary>
        /// Build a QueryFilter based query parameters specified.
        /// </summary>
        /// <returns>A QueryFilter object.</returns>
        private QueryFilter PreProcessFilter(bool excludeId)
        {
            // This is done once, rather than for each of the devices.
            var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.DEVICE_NAME, Name);
            // A connection filter is added only when Connected was given; leaving it out places no
            // constraint on connection.
            var isConnected = Connected.HasValue ? new QueryFilterEquals { Field = FilterField.DEVICE_CONNECTION_STATE, Value = Connected.Value } : null;
            // The id filter is skipped when the ids are being sent separately to the split query.
            var idFilter = excludeId ? null : IdFilterParser.GetFilters(FilterField.DEVICE_ID, Id);
            var modelNameFilter = StringExpressionParser.GetStringArrFilter(FilterField.DEVICE_MODEL_NAME, ModelName);
            var osFilter = GetOsFilter();
            var userNameFilter = StringExpressionParser.GetStringArrFilter(FilterField.DEVICE_USER_NAME, UserName);
            var vendorFilter = StringExpressionParser.GetStringArrFilter(FilterField.DEVICE_VENDOR_NAME, VendorName);
            // Absent parameters produce null entries here, and these are removed before the
            // filters are combined.
            var filters = new[] { nameFilter, isConnected, idFilter, modelNameFilter, osFilter, userNameFilter, vendorFilter };
            // Remove all the null items from the list. 
            var filterList = filters.Where( filter => filter != null).ToArray();
            // No criteria gives null, meaning all pending devices. One criterion is returned bare,
            // and several are combined with AND.
            switch (filterList.Length)
            {
                case 0:
                    {
                        return null;
                    }
                case 1:
                    {
                        return filterList[0];
                    }
                default:
                    {
                        return new QueryFilterAnd { Filters = filterList };
                    }
            }
        }

        /// <summary>
        /// Operating systems are matched on the pending device field through their ToString form. A
        /// missing or empty list yields no filter.
        /// </summary>
        private QueryFilter GetOsFilter()
        {
            if (OS == null || OS.Length == 0)
            {
                return null;
            }
            return StringExpressionParser.GetStringArrFilter(FilterField.DEVICE_OS, OS.Select(o => o.ToString()).ToArray());
        }
    }
}
