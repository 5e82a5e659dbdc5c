// SRM WSDL types the client uses and the project lacks, in the generated style, written from their callers: the
// completion events of SrmService (delegates, and event arguments whose Result has the operation's return type).
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    /// <summary>
    /// Handlers of this shape get plain AsyncCompletedEventArgs, so there is no Result to read.
    /// Error holds the exception when the call failed, Cancelled tells whether it was cancelled,
    /// and UserState returns the token passed when the call was started.
    /// </summary>
    public delegate void AddProtectionGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Same plain-args shape: completion is reported only through Error, Cancelled and UserState.
    /// </summary>
    public delegate void AnswerPromptCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// No typed result here either, so success means Error is null and Cancelled is false.
    /// </summary>
    public delegate void AssociateVmsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Plain args; a handler has only the base members to inspect.
    /// </summary>
    public delegate void CancelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The typed args' Result yields a ManagedObjectReference, or rethrows the call's failure when
    /// it is read.
    /// </summary>
    public delegate void CreateAbrProtectionGroupCompletedEventHandler(object sender, CreateAbrProtectionGroupCompletedEventArgs e);
    /// <summary>
    /// Mirrors CreateAbrProtectionGroup: its typed args also hand back a ManagedObjectReference
    /// through Result.
    /// </summary>
    public delegate void CreateHbrProtectionGroupCompletedEventHandler(object sender, CreateHbrProtectionGroupCompletedEventArgs e);
    /// <summary>
    /// Its args return a ManagedObjectReference, cast from the first stored result.
    /// </summary>
    public delegate void GetHistoryCompletedEventHandler(object sender, GetHistoryCompletedEventArgs e);
    /// <summary>
    /// Its args expose an SrmProtectionGroupInfo as Result.
    /// </summary>
    public delegate void GetInfoCompletedEventHandler(object sender, GetInfoCompletedEventArgs e);
    /// <summary>
    /// Its args type Result as object, so the handler must cast the value itself.
    /// </summary>
    public delegate void GetPairedSiteCompletedEventHandler(object sender, GetPairedSiteCompletedEventArgs e);
    /// <summary>
    /// Result is typed object here as well.
    /// </summary>
    public delegate void GetPairedSiteSolutionUserInfoCompletedEventHandler(object sender, GetPairedSiteSolutionUserInfoCompletedEventArgs e);
    /// <summary>
    /// Its args yield an SrmProtectionGroupPeer.
    /// </summary>
    public delegate void GetPeerCompletedEventHandler(object sender, GetPeerCompletedEventArgs e);
    /// <summary>
    /// Its args yield a ManagedObjectReference.
    /// </summary>
    public delegate void GetProtectionGroupCompletedEventHandler(object sender, GetProtectionGroupCompletedEventArgs e);
    /// <summary>
    /// Its args unbox Result to SrmProtectionGroupProtectionState.
    /// </summary>
    public delegate void GetProtectionStateCompletedEventHandler(object sender, GetProtectionStateCompletedEventArgs e);
    /// <summary>
    /// Its args yield an array of SrmProtectionGroupVmProtectionInfo.
    /// </summary>
    public delegate void GetProtectionStatusCompletedEventHandler(object sender, GetProtectionStatusCompletedEventArgs e);
    /// <summary>
    /// Its args yield a ManagedObjectReference.
    /// </summary>
    public delegate void GetRecoveryPlanCompletedEventHandler(object sender, GetRecoveryPlanCompletedEventArgs e);
    /// <summary>
    /// Its args yield a ManagedObjectReference.
    /// </summary>
    public delegate void GetRecoveryPlanRootFolderCompletedEventHandler(object sender, GetRecoveryPlanRootFolderCompletedEventArgs e);
    /// <summary>
    /// Its args yield an SrmRecoveryResult array.
    /// </summary>
    public delegate void GetRecoveryResultCompletedEventHandler(object sender, GetRecoveryResultCompletedEventArgs e);
    /// <summary>
    /// Its args yield an SrmRecoverySettings object.
    /// </summary>
    public delegate void GetRecoverySettingsCompletedEventHandler(object sender, GetRecoverySettingsCompletedEventArgs e);
    /// <summary>
    /// Its args yield a TaskInfo array.
    /// </summary>
    public delegate void GetResultCompletedEventHandler(object sender, GetResultCompletedEventArgs e);
    /// <summary>
    /// Its args unbox an int, so a null first result throws on read.
    /// </summary>
    public delegate void GetResultCountCompletedEventHandler(object sender, GetResultCountCompletedEventArgs e);
    /// <summary>
    /// Like GetResultCount, its args return an int.
    /// </summary>
    public delegate void GetResultLengthCompletedEventHandler(object sender, GetResultLengthCompletedEventArgs e);
    /// <summary>
    /// Its args type Result as object.
    /// </summary>
    public delegate void GetSiteNameCompletedEventHandler(object sender, GetSiteNameCompletedEventArgs e);
    /// <summary>
    /// Its args type Result as object.
    /// </summary>
    public delegate void GetSolutionUserInfoCompletedEventHandler(object sender, GetSolutionUserInfoCompletedEventArgs e);
    /// <summary>
    /// Its args yield a ManagedObjectReference.
    /// </summary>
    public delegate void RemoveProtectionGroupCompletedEventHandler(object sender, RemoveProtectionGroupCompletedEventArgs e);
    /// <summary>
    /// Plain args with no result value.
    /// </summary>
    public delegate void RemoveProtectionGroupFromRecoveryPlanCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Plain args with no result value.
    /// </summary>
    public delegate void RemoveTestNetworkMappingFromRecoveryPlanCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Takes RetrieveContentCompletedEventArgs rather than the plain base args.
    /// </summary>
    public delegate void RetrieveContentCompletedEventHandler(object sender, RetrieveContentCompletedEventArgs e);
    /// <summary>
    /// Takes RetrieveStatusCompletedEventArgs rather than the plain base args.
    /// </summary>
    public delegate void RetrieveStatusCompletedEventHandler(object sender, RetrieveStatusCompletedEventArgs e);
    /// <summary>
    /// Plain args: only failure or cancellation is reported.
    /// </summary>
    public delegate void SetRecoverySettingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Every SrmLogin handler in this group gets plain args, so a successful login is seen only as
    /// a null Error.
    /// </summary>
    public delegate void SrmLoginByTokenLocaleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginLocaleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginRemoteSiteByTokenCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginRemoteSiteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginSitesByTokenCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginSitesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Unlike the login handlers, logout by locale has typed args whose Result is an object.
    /// </summary>
    public delegate void SrmLogoutLocaleCompletedEventHandler(object sender, SrmLogoutLocaleCompletedEventArgs e);
    /// <summary>
    /// Plain args with no result value.
    /// </summary>
    public delegate void StartCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void UnassociateVmsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Takes UnprotectVmsCompletedEventArgs rather than the plain base args.
    /// </summary>
    public delegate void UnprotectVmsCompletedEventHandler(object sender, UnprotectVmsCompletedEventArgs e);
    /// <summary>
    /// The Add and Remove mapping handlers all take plain args and report no result value.
    /// </summary>
    public delegate void AddFolderMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddNetworkMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void AddResourcePoolMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Its args return a string.
    /// </summary>
    public delegate void GetApiVersionCompletedEventHandler(object sender, GetApiVersionCompletedEventArgs e);
    /// <summary>
    /// Its args return a single TaskInfo.
    /// </summary>
    public delegate void GetCreateProtectionGroupResultCompletedEventHandler(object sender, GetCreateProtectionGroupResultCompletedEventArgs e);
    /// <summary>
    /// Its args return a string array.
    /// </summary>
    public delegate void GetFinalStatusCompletedEventHandler(object sender, GetFinalStatusCompletedEventArgs e);
    /// <summary>
    /// Its args return a string.
    /// </summary>
    public delegate void GetNameCompletedEventHandler(object sender, GetNameCompletedEventArgs e);
    /// <summary>
    /// Its args return a ManagedObjectReference.
    /// </summary>
    public delegate void GetNewProtectionGroupCompletedEventHandler(object sender, GetNewProtectionGroupCompletedEventArgs e);
    /// <summary>
    /// Its args return a ManagedObjectReference.
    /// </summary>
    public delegate void GetParentFolderCompletedEventHandler(object sender, GetParentFolderCompletedEventArgs e);
    /// <summary>
    /// Its args return a ManagedObjectReference.
    /// </summary>
    public delegate void GetProtectionGroupRootFolderCompletedEventHandler(object sender, GetProtectionGroupRootFolderCompletedEventArgs e);
    /// <summary>
    /// Takes RecoveryPlanSettingsCompletedEventArgs rather than the plain base args.
    /// </summary>
    public delegate void RecoveryPlanSettingsCompletedEventHandler(object sender, RecoveryPlanSettingsCompletedEventArgs e);
    /// <summary>
    /// Plain args with no result value.
    /// </summary>
    public delegate void RecoveryPlanStartCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemoveFolderMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemoveNetworkMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemoveResourcePoolMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void RemoveTestNetworkMappingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Plain args, like the locale-based login handlers.
    /// </summary>
    public delegate void SrmLoginByTokenCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SrmLoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Plain args, unlike SrmLogoutLocale, whose args carry a Result.
    /// </summary>
    public delegate void SrmLogoutCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public partial class CheckConfiguredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the values the completed call returned, with the return value at index 0, the only
        /// index Result reads. A null or empty array makes reading Result throw.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly creates these args. The base stores the
        /// exception, cancelled flag and user state, and the results array is kept by reference.
        /// </summary>
        internal CheckConfiguredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary runs first: it throws TargetInvocationException wrapping Error
        /// when Error is set, checked before Cancelled, or InvalidOperationException when
        /// cancelled. Only then is results[0] unboxed to bool. A boxed true yields true, a null
        /// element throws NullReferenceException, and any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class CreateRecoveryPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateRecoveryPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A reference cast, so a null first element gives a null Result instead of throwing; a
        /// non-reference value throws InvalidCastException.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class DeleteRecoveryPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteRecoveryPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same checks as CreateRecoveryPlan: a failure or cancellation rethrows before the cast.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class DiscoverDevicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DiscoverDevicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Cast to object, so any value, including null, passes through unchecked.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class GetCreateRecovryPlanFailureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCreateRecovryPlanFailureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the LocalizedMethodFault stored at index 0, or null when none was stored.
        /// </summary>
        public LocalizedMethodFault Result { get { this.RaiseExceptionIfNecessary(); return ((LocalizedMethodFault)(this.results[0])); } }
    }
    public partial class GetDeleteRecovryPlanFailureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDeleteRecovryPlanFailureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same pattern, with the fault cast from results[0].
        /// </summary>
        public LocalizedMethodFault Result { get { this.RaiseExceptionIfNecessary(); return ((LocalizedMethodFault)(this.results[0])); } }
    }
    public partial class GetDiscoverDevicesTaskFailuresCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDiscoverDevicesTaskFailuresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// An array cast: a null element gives a null array, and an array of another element type
        /// throws InvalidCastException.
        /// </summary>
        public SrmDiscoverDevicesTaskDiscoverDevicesFailure[] Result { get { this.RaiseExceptionIfNecessary(); return ((SrmDiscoverDevicesTaskDiscoverDevicesFailure[])(this.results[0])); } }
    }
    public partial class GetLocalSiteInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetLocalSiteInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed, so no type check is made after the exception check.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class GetNewRecoveryPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNewRecoveryPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A null first element gives a null reference here.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetRemoveProtectionGroupResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRemoveProtectionGroupResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Cast to TaskInfo[]; a lone TaskInfo that is not in an array throws InvalidCastException.
        /// </summary>
        public TaskInfo[] Result { get { this.RaiseExceptionIfNecessary(); return ((TaskInfo[])(this.results[0])); } }
    }
    public partial class GetTasksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetTasksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returned as an SrmProtectionTaskVmTask array, or null when none was stored.
        /// </summary>
        public SrmProtectionTaskVmTask[] Result { get { this.RaiseExceptionIfNecessary(); return ((SrmProtectionTaskVmTask[])(this.results[0])); } }
    }
    public partial class IsCreateProtectionGroupCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsCreateProtectionGroupCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A bool unbox: a null element throws rather than reading as false.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsCreateRecoveryPlanCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsCreateRecoveryPlanCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The same bool unbox applies, so results must hold a boxed bool at index 0.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsDeleteRecoveryPlanCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsDeleteRecoveryPlanCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A bool unbox; a cancelled call throws before the value is reached.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsDiscoverDevicesTaskCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsDiscoverDevicesTaskCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A bool unbox; an error set on the args surfaces as TargetInvocationException.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class IsRemoveProtectionGroupCompleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsRemoveProtectionGroupCompleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A bool unbox, like the other completion checks.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class ListRecoveryPlansCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ListRecoveryPlansCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string array; a null element gives null rather than an empty array.
        /// </summary>
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    public partial class ProtectionGroupGetOperationalLocationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ProtectionGroupGetOperationalLocationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string cast; null passes through as null.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class RecoveryPlanGetLocationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RecoveryPlanGetLocationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string cast, so null comes back as null.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class RecoveryPlanHasRunningTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RecoveryPlanHasRunningTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A bool unbox; a null element throws NullReferenceException.
        /// </summary>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    public partial class GetRecoverySettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecoverySettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A null element yields null rather than a default SrmRecoverySettings.
        /// </summary>
        public SrmRecoverySettings Result { get { this.RaiseExceptionIfNecessary(); return ((SrmRecoverySettings)(this.results[0])); } }
    }
    public partial class GetRecoveryPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecoveryPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0, which may be null.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetResultCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetResultCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Unboxed to int, which needs a boxed int exactly. A boxed long of 5 throws
        /// InvalidCastException, while a boxed int of 5 yields 5.
        /// </summary>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class GetRecoveryResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecoveryResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// An SrmRecoveryResult array cast; null passes through.
        /// </summary>
        public SrmRecoveryResult[] Result { get { this.RaiseExceptionIfNecessary(); return ((SrmRecoveryResult[])(this.results[0])); } }
    }
    public partial class GetResultLengthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetResultLengthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Unboxed to int, like GetResultCount, so a null or non-int element throws.
        /// </summary>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }
    }
    public partial class GetCreateProtectionGroupResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCreateProtectionGroupResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A single TaskInfo, not an array as in GetResult.
        /// </summary>
        public TaskInfo Result { get { this.RaiseExceptionIfNecessary(); return ((TaskInfo)(this.results[0])); } }
    }
    public partial class GetNewProtectionGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNewProtectionGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0 after the exception check.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetProtectionStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProtectionStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Unboxed to the enum type, so a null element throws NullReferenceException rather than
        /// yielding ready.
        /// </summary>
        public SrmProtectionGroupProtectionState Result { get { this.RaiseExceptionIfNecessary(); return ((SrmProtectionGroupProtectionState)(this.results[0])); } }
    }
    public partial class CreateAbrProtectionGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateAbrProtectionGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A reference cast after the exception check; null passes through.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class CreateHbrProtectionGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateHbrProtectionGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A reference cast, as for CreateAbrProtectionGroup.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class RemoveProtectionGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RemoveProtectionGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns a ManagedObjectReference, which may be null.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the SrmProtectionGroupInfo at index 0.
        /// </summary>
        public SrmProtectionGroupInfo Result { get { this.RaiseExceptionIfNecessary(); return ((SrmProtectionGroupInfo)(this.results[0])); } }
    }
    public partial class GetPeerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPeerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the SrmProtectionGroupPeer at index 0.
        /// </summary>
        public SrmProtectionGroupPeer Result { get { this.RaiseExceptionIfNecessary(); return ((SrmProtectionGroupPeer)(this.results[0])); } }
    }
    public partial class GetProtectionGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProtectionGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetResultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetResultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Cast to TaskInfo[]; a null element yields null.
        /// </summary>
        public TaskInfo[] Result { get { this.RaiseExceptionIfNecessary(); return ((TaskInfo[])(this.results[0])); } }
    }
    public partial class GetProtectionStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProtectionStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// An array cast; null yields null.
        /// </summary>
        public SrmProtectionGroupVmProtectionInfo[] Result { get { this.RaiseExceptionIfNecessary(); return ((SrmProtectionGroupVmProtectionInfo[])(this.results[0])); } }
    }
    public partial class GetRecoveryPlanRootFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRecoveryPlanRootFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns a reference rather than a list of entries.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetApiVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetApiVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string cast.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetFinalStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFinalStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string array cast.
        /// </summary>
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    public partial class GetNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A string cast; null passes through.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    public partial class GetParentFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetParentFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetProtectionGroupRootFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProtectionGroupRootFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns the reference at index 0.
        /// </summary>
        public ManagedObjectReference Result { get { this.RaiseExceptionIfNecessary(); return ((ManagedObjectReference)(this.results[0])); } }
    }
    public partial class GetPairedSiteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPairedSiteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed: the caller must cast the value itself and must allow for null.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class GetPairedSiteSolutionUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPairedSiteSolutionUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed, with no check beyond the exception check.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class GetSiteNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSiteNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed, even though a string might be expected, so callers cast it themselves.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class GetSolutionUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSolutionUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed; any stored value is returned as is.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
    public partial class SrmLogoutLocaleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SrmLogoutLocaleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Object-typed; reading it still throws first when the call failed or was cancelled.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return ((object)(this.results[0])); } }
    }
}
