using System;
using System.Linq;
using System.Management.Automation;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;
using ClientState = EvteTo.Mirage.Types.ClientState;
using OsVersion = EvteTo.Mirage.Types.OsVersion;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Gets information about CVD available within Horizon Mirage.</para>
    /// <para type="description">The Get-MirageCvd cmdlet connects to Horizon Mirage Server and retrieves information for CVDs available within this server. It provides parameters to look up information for CVD by device name, device description, Cvd Id, cvd collection, vendor name, device mode, connected state, alerts, policies and volumes.</para>
    /// <para type="link" uri="Cmdlets/Get-MirageCvd.html"></para>
    /// </summary>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd
    ///  </code>
    ///  <para>
    ///     Queries for all CVDs available within Horizon Mirage Server.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Device <Device1>, <Device2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for all CVDs related to devices which match to at least one of the specified set of devices.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Id <Cvd1>, <Cvd2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which have an Id that matches at least one of the given Ids.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Name <Name1>, <WildcardName2>*, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs the names of which match to at least one of the given name.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -CvdCollection <CvdCollection1>, <CvdCollection2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs the Id the CvdCollections of which match to at least one of the given Cvd collections.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Archived $true, $false
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are archived or not, based on the preference.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -MachineVersion <V1>, <V2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are created on any of the specified Machine versions.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -OS <OsType1>, <OsType2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are created on any of the specified Operating systems.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Policy <Policy1>, <Policy2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which have any of the specified policies assigned.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -State <State1>, <State2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are in any of the specified states.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -UserName <Username1>, <Username2>, ...
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are assigned to any of the specified users.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Connected $true
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs which are connected.
    ///  </para>
    /// </example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvd -Name <Cvd1>, <WildcardCvd2>*, ... -Device <Device1>, <Device2>, ... -Id <Cvd3>, <Cvd4>, ....
    ///  </code>
    ///  <para>
    ///     Queries for the set of CVDs that match all of the specified criteria.
    ///  </para>
    /// </example>
    [OutputType(typeof(CvdInfo))]
    [Cmdlet(VerbsCommon.Get, "MirageCvd", DefaultParameterSetName = DefaultSet)]
    public class GetMirageCvd : MirageBaseCmdlet
    {
        /// <summary>
        /// The Device and CvdCollection parameters belong only to the default set and Archived only
        /// to the archived set, so Archived cannot be combined with either of them. The parameters
        /// with no set are shared by both.
        /// </summary>
        private const string DefaultSet = "DefaultParameterSet";
        private const string ArchivedSet = "ArchivedParameterSet";

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of Name patterns. This field also allows the use of '*' to get CVDs whose name contains the given name as a prefix or suffix.</para>
        /// </summary>
        [Parameter(Position = 0)]
        [ValidateNotNull]
        public string[] Name { get; set; }

        /// <summary>
        /// <para type="description">A Nullable boolean. Indicates whether the device is connected or disconnected.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public bool? Connected { get; set; }

        /// <summary>
        /// <para type="description">An IDeviceInfo array. Represents a list of IDeviceInfo objects.</para>
        /// </summary>
        [Parameter(ParameterSetName = DefaultSet, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public DeviceInfo[] Device { get; set; }

        /// <summary>
        /// <para type="description">An array of an ICvdCollection class which represents a list of ICvdCollection.</para>
        /// </summary>
        [Parameter(ParameterSetName = DefaultSet, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CvdCollectionInfo[] CvdCollection { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of CVD Ids.</para>
        /// </summary>
        [ValidateNotNull]
        [Parameter]
        public string[] Id { get; set; }

        /// <summary>
        /// <para type="description">An array of string version keys. A list of machine versions.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public string[] MachineVersion { get; set; }

        /// <summary>
        /// <para type="description">An objects array of the class IPolicyInfo. A list of objects implementing IPolicyInfo.</para>
        /// </summary>
        [Parameter(ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public PolicyInfo[] Policy { get; set; }

        /// <summary>
        /// <para type="description">An objects array. A list of device states. Cannot contain NotApplicable.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public ClientState[] State { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of usernames. Wildcard is not allowed.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public string[] UserName { get; set; }

        /// <summary>
        /// <para type="description">An objects array. A list of objects of the class OsType.</para>
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public OsVersion[] OS { get; set; }

        /// <summary>
        /// <para type="description">A Nullable boolean. Used to retrieve all archived cvds.</para>
        /// </summary>
        [Parameter(ParameterSetName = ArchivedSet)]
        public bool? Archived { get; set; }

        /// <summary>
        /// When more than 200 CVD ids or devices are given, the longer of the two lists is handed
        /// to the service as a separate id list. That list is left out of the combined filter, so
        /// it is not sent twice.
        /// </summary>
        protected override void DoWorkImpl(MirageServer mirageServer)
        {
            // A missing parameter counts as length zero, so only the sizes of lists that were
            // supplied are compared against the limit.
            var idsLength = (Id == null) ? 0 : Id.Length;
            var devicesLength = (Device == null) ? 0 : Device.Length;
            // Collections are never folded into the filter; they are always passed as a separate
            // argument, on every path.
            var collections = CvdCollection == null ? null : CvdCollection.Select(d => IdParser.GetId(d.Id, ConstantStrings.Collection)).ToArray();
            // The limit is 200 items per list. Two lists of 200 each still fit into one combined
            // query.
            if (idsLength <= MirageServer.MaxIdQueryNum && devicesLength <= MirageServer.MaxIdQueryNum)
            {
                // If there are no lengthy filters with device Ids or Cvd Ids there is no point in trying to split them into
                // multiple smaller queries.
                var query = PreProcessFilter(false, false);
                // This path sends the complete filter, with both the id filter and the device
                // filter included.
                var cvdReadOutputInfo = MirageComponentServiceFactory.MirageComponentService.QueryCvd(mirageServer, query, collections);
                WriteObject(cvdReadOutputInfo, true);
                // Returning here stops the split paths below from querying and writing the same
                // CVDs again.
                return; 
            }

            // On a tie the CVD ids are split. For example, 300 ids and 300 devices take this
            // branch, and the devices stay inside the filter.
            if (idsLength >= devicesLength)
            {
                // Split Cvd Ids into smaller parts and query each part.
                var query = PreProcessFilter(false, true);
                // Id can only be non-null here: its length is greater than 200 or at least equal
                // to a device length that is above 200.
                var cvdIds = Id.Select(s => IdParser.GetId(s, Constants.Cvd)).ToArray();
               // The CVD id filter was left out of the query, because the ids travel in this list
               // and are matched on CollectionCvdId.
               var cvdReadOutputInfo = MirageComponentServiceFactory.MirageComponentService.QueryCvd(mirageServer, collections, cvdIds, FilterField.CVD_ID, query);
                WriteObject(cvdReadOutputInfo, true);
            }

            else
            {
                // Split device Ids into smaller parts and query each part.
                var query = PreProcessFilter(true, false);
                // Device holds more than 200 entries on this path, so it is never null. The
                // devices go in this list and are left out of the filter.
                var deviceIds = Device.Select(d => IdParser.GetId(d.Id, Constants.Device)).ToArray();
               var cvdReadOutputInfo = MirageComponentServiceFactory.MirageComponentService.QueryCvd(mirageServer, collections, deviceIds, FilterField.CVD_DEVICE_ID, query);
                WriteObject(cvdReadOutputInfo, true);
            }
        }

        /// <summary>
        /// Each state is converted to its enum name, and the names are matched as strings. With no
        /// states given, no filter is produced.
        /// </summary>
        private QueryFilter DeviceStatusFilter()
        {
            if (State == null || State.Length == 0)
            {
                return null;
            }

            return StringExpressionParser.GetStringArrFilter(FilterField.CVD_CLIENT_STATE, State.Select(cs => cs.ToString()).ToArray());
        }

        /// <summary>
        /// The two flags remove the device filter or the CVD id filter when that list is being sent
        /// as a separate, split id list.
        /// </summary>
        private QueryFilter PreProcessFilter(bool excludeDeviceId, bool excludeCvdId)
        {
            // All criteria are built independently, and each one yields null when its parameter
            // was not given.
            var devicestatusFilter = DeviceStatusFilter();
            var connectedFilter = Connected.HasValue ? new QueryFilterEquals {Field = FilterField.CVD_DEVICE_CONNECTION_STATE, Value = Connected.Value} : null;
            var deviceIdFilter = excludeDeviceId ? null : DeviceInfoFilterParser.GetFilters(FilterField.CVD_DEVICE_ID, Device);

            // filter by IsArchived
            QueryFilter isArchivedFilter;
            // Archived and the device filter use the same field, so only one of them is kept.
            // Because of the parameter sets, Archived and Device are never both bound.
            if (Archived == null)
            {
                // With no archived preference, only the device filter applies, and it may be null.
                isArchivedFilter = deviceIdFilter;
            }
            else if (Archived.Value)
            {
                // If the archived flag is true, filter only archived cvds(i.e DeviceId is NULL)
                isArchivedFilter = new QueryFilterEquals {Field = FilterField.CVD_DEVICE_ID, Value = null};
            }
            else
            {
                // If the archived flag is false, filter only non-archived cvds(i.e DeviceId is NOT NULL)
                isArchivedFilter = new QueryFilterNotEquals { Field = FilterField.CVD_DEVICE_ID, Value = null };
            }

            // The CVD id filter is kept unless the ids are being split into separate queries.
            var cvdCollectionIdFilter = excludeCvdId ? null : IdFilterParser.GetFilters(FilterField.CVD_ID, Id);
            var machineVersionFilter = ImageVersionFilterParser.GetFilters(FilterField.CVD_MACHINE_VERSION, MachineVersion);
            var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.CVD_NAME, Name);
            var policyFilter = PolicyInfoFilterParser.GetFilters(FilterField.CVD_POLICY_IMAGEID, Policy);
            var userNameFilter = StringExpressionParser.GetStringArrFilter(FilterField.CVD_USER_NAME, UserName);
            var osFilter = GetOsFilter();
            // The order of this array decides the order of the AND terms, but it does not change
            // which CVDs match.
            var filters = new [] { devicestatusFilter, connectedFilter, isArchivedFilter, cvdCollectionIdFilter, machineVersionFilter, nameFilter, policyFilter, userNameFilter, osFilter };
            // Remove all the null items from the list. 
            var filterList = filters.Where( filter => filter != null).ToArray();
            // Zero remaining criteria give a null filter, meaning every CVD. One criterion is
            // returned bare, and two or more are combined with AND.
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
        /// Operating system values are matched as strings through their ToString form. An empty or
        /// missing list yields no filter.
        /// </summary>
        private QueryFilter GetOsFilter()
        {
            if (OS == null || OS.Length == 0)
            {
                return null;
            }
            return StringExpressionParser.GetStringArrFilter(FilterField.CVD_DEVICE_OS, OS.Select(o => o.ToString()).ToArray());
        }
    }
}
