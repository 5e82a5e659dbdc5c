using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// Start an OS migration for given CVDs.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "MirageOsMigration", DefaultParameterSetName = DefaultSet)]
    public class OsMigration : MirageBaseCmdlet
    {
        /// <summary>
        /// Parameter set names must match the ParameterSetName values on the attributes below; the
        /// default set is used when neither set can be inferred from the bound parameters.
        /// </summary>
        const string DefaultSet = "DefaultParameterSet";
        const string MachineNameAppendSet = "AppendMachineNameParameterSet";

        /// <summary>
        /// Targets accumulate across every pipeline record and are sent in one call from
        /// EndProcessing, so a single migration covers all piped CVDs.
        /// </summary>
        readonly IList<evteto.mirage.mit.types.MigrationTarget> _migrationTargets = new List<evteto.mirage.mit.types.MigrationTarget>();
        /// <summary>
        /// Keyed by the parsed CVD id value; a CVD piped twice keeps only its last CvdInfo here,
        /// while _migrationTargets still holds both entries.
        /// </summary>
        readonly IDictionary<long, CvdInfo> _cvdMap = new Dictionary<long, CvdInfo>();
        /// <summary>
        /// Next running index for appended machine names, carried across pipeline records.
        /// </summary>
        uint? _nextMachineNameIndex;

        #region Parameters

        /// <summary>
        /// The CVD to be migrated. It could come in from pipeline.
        /// </summary>
        [ValidateNotNull]
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        public CvdInfo[] CVD { get; set; }

        /// <summary>
        /// The base layer to be assigned to
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [ValidateNotNull]
        public BaseLayerInfo BaseLayer { get; set; }

        /// <summary>
        /// Optional. The App Layers to be assigned to. It is better to upgrade it to the latest compatible release.
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public AppLayerInfo[] AppLayer { get; set; }

        /// <summary>
        /// The target Domain to enroll. Exactly one of Domain or WorkGroup needs to be assigned.
        /// </summary>
        [ValidateNotNull]
        [Parameter]
        public string Domain { get; set; }

        /// <summary>
        /// The target WorkGroup to enroll. Exactly one of Domain or WorkGroup needs to be assigned.
        /// </summary>
        [ValidateNotNull]
        [Parameter]
        public string WorkGroup { get; set; }

        /// <summary>
        /// Assign CVD to new machine name.
        /// Only valid when a single CVD is specified.
        /// </summary>
        [Parameter(ParameterSetName = DefaultSet)]
        [ValidateNotNull]
        public string MachineName { get; set; }

        /// <summary>
        /// Organization Unit in the target domain
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public string OrganizationUnit { get; set; }

        /// <summary>
        /// Password for the domain member of target CVD
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public string Password { get; set; }

        /// <summary>
        /// Username for the domain member of target CVD
        /// </summary>
        [ValidateNotNull]
        [Parameter]
        public string User { get; set; }

        /// <summary>
        /// Only migrate, don't enforce other layers
        /// </summary>
        [Parameter]
        public SwitchParameter DownloadOnly;

        /// <summary>
        /// Enforce, a warning will be triggered when another migration is in progress, ignore
        /// </summary>
        [Parameter]
        public SwitchParameter Force;

        /// <summary>
        /// Machine name prefix. A running index will be appended to the prefix to identify the source CVD
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = MachineNameAppendSet)]
        [ValidateNotNull]
        public string MachineNamePrefix { get; set; }

        /// <summary>
        /// A starting point when appending machine name enabled.
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = MachineNameAppendSet)]
        public uint MachineNameStartIndex { get; set; }

        #endregion

        #region Cmdlet life cycle 

        /// <summary>
        /// Runs once per pipeline record, so parameter checks repeat for each input; only target
        /// collection happens here, never the migration itself.
        /// </summary>
        protected override void ProcessRecordErrorHandled()
        {
            CheckParameters();

            if (ParameterSetName == MachineNameAppendSet)
            {
                // The index starts at MachineNameStartIndex and carries on across pipeline records,
                // e.g. prefix "PC" with start 5 and three CVDs gives PC5, PC6, PC7.
                var index = _nextMachineNameIndex ?? MachineNameStartIndex;
                foreach (var cvd in CVD)
                {
                    AddMigrationTarget(cvd, string.Format("{0}{1}", MachineNamePrefix, index++));
                }
                _nextMachineNameIndex = index;
            }
            else if (MachineName != null)
            {
                // One explicit machine name cannot be shared, so more than one CVD in total is
                // rejected.
                if (CVD.Length != 1 || _migrationTargets.Count > 0)
                {
                    throw new InvalidParameterForMigration(Strings.CvdAndMachineNameMapping);
                }
                AddMigrationTarget(CVD[0], MachineName);
            }
            else
            {
                foreach (var cvd in CVD)
                {
                    // A null machine name is passed through into the identity info for each CVD.
                    AddMigrationTarget(cvd, null);
                }
            }
        }

        protected override void EndProcessingErrorHandled()
        {
            // Deferred to EndProcessing so that all CVDs collected from the pipeline are migrated
            // in a single service call.
            DoWorkImpl(Interop.MirageServerConnectionManager.Instance.CurrentConnection);
        }
        #endregion

        #region Core Logics

        /// <summary>
        /// Start the OS migration of the collected targets
        /// </summary>
        protected override void DoWorkImpl(Interop.MirageServer server)
        {
            // DownloadOnly and full migration go to different service calls; both receive the same
            // targets, map, layers and Force flag.
            if (DownloadOnly)
            {
                var osMigrations = Interop.MirageComponentServiceFactory.MirageComponentService.StartDownloadOnlyOsMigration(server, _cvdMap,
                    _migrationTargets.ToArray(), BaseLayer, AppLayer, Force);
                WriteObject(osMigrations, true);
            }
            else
            {
                var cvdInfos = Interop.MirageComponentServiceFactory.MirageComponentService.StartFullOsMigration(server, _cvdMap,
                    _migrationTargets.ToArray(), BaseLayer, AppLayer, Force);
                WriteObject(cvdInfos, true);
            }
        }

        #endregion

        #region Utility functions

        private void AddMigrationTarget(CvdInfo cvd, string machineName)
        {
            // A CVD without an Id cannot be parsed into a server id, so it is rejected before any
            // target is built.
            if (cvd == null || cvd.Id == null)
            {
                throw new InvalidCvdToMigrate(Strings.NullCvdInfo);
            }

            // get cvd ID
            var cvdId = IdParser.GetId(cvd.Id, Constants.Cvd);

            // CheckParameters guarantees exactly one of Domain or WorkGroup is non-empty, so an
            // empty Domain means WorkGroup holds the name.
            var domainMember = !string.IsNullOrEmpty(Domain);

            // construct machine identity info
            var identityInfo = new evteto.mirage.mit.types.MachineIdentityInfo
            {
                DomainMember = domainMember,
                DomainOrWorkgroupName = domainMember ? Domain : WorkGroup,
                MachineName = machineName,
                OU = OrganizationUnit,
                User = User,
                Password = Password
            };

            // construct migration target, and then add to collection            
            var migrationTarget = new evteto.mirage.mit.types.MigrationTarget
            {
                CvdId = cvdId,
                IdentityInfo = identityInfo
            };

            _migrationTargets.Add(migrationTarget);
            // The map lets the service return results in terms of the original CvdInfo objects for
            // the given id.
            _cvdMap[cvdId.IdValue] = cvd; // for PowerCli
        }

        /// <summary>
        /// Throws on the first rule broken; BaseLayer is non-null here because it is mandatory and
        /// marked ValidateNotNull.
        /// </summary>
        private void CheckParameters()
        {
            // Domain and work group should be mutual exclusive
            if (string.IsNullOrEmpty(Domain) == string.IsNullOrEmpty(WorkGroup))
            {
                throw new InvalidParameterForMigration(Strings.DomainOrGroup);
            }
            // For domain, user and password are required
            if (!string.IsNullOrEmpty(Domain) && (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Password)))
            {
                throw new InvalidParameterForMigration(Strings.JoinDomainRequirement);
            }
            // base layer shouldn't be null
            if (string.IsNullOrEmpty(BaseLayer.ImageId))
            {
                throw new InvalidParameterForMigration(Strings.NullBaseLayer);
            }
            // app layers shouldn't be null
            if (AppLayer != null && AppLayer.Any(appLayer => appLayer == null || string.IsNullOrEmpty(appLayer.ImageId)))
            {
                throw new InvalidParameterForMigration(Strings.NullApplayer);
            }
        }

        #endregion
    }
}
