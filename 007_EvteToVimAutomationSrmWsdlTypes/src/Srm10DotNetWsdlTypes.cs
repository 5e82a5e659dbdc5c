/*
 * Packages the outcome of asynchronous service calls for completion handlers: each class below
 * extends AsyncCompletedEventArgs and differs from the others only in the type its Result property
 * casts to. An internal constructor takes the reply values as an object array together with the
 * error, the cancelled flag and the caller's user state, and hands the last three to the base
 * class. Result first asks the base class to throw if the call failed or was cancelled, and only
 * then casts the array's first element. No member writes state after construction, so repeated
 * reads of Result yield the same element or the same kind of exception.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    /// <summary>Asynchronous event args for the "RecoveryPlanSettingsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecoveryPlanSettingsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Reply values in the order they were handed in; Result reads only index 0, so any further
        /// elements are carried but never exposed by this class.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes the exception, cancelled flag and user state to the base class, where Error,
        /// Cancelled and UserState expose them; the results array itself is not checked here, so a
        /// null or empty array only surfaces when Result is read.
        /// </summary>
        internal RecoveryPlanSettingsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps a reference to the caller's array rather than a copy, so later writes into
            // that array by its owner change what Result returns.
            this.results = results;
        }
        
        /// <remarks/>
        public SrmApiSettings Result {
            // The class carries DebuggerStepThrough, so the debugger steps over this getter rather
            // than into it.
            get {
                // Throws before the array is touched: if Error is set it throws
                // TargetInvocationException wrapping that error, otherwise if Cancelled is true it
                // throws InvalidOperationException. With both set, the error check comes first, so
                // a failed call that was also cancelled reports its failure.
                this.RaiseExceptionIfNecessary();
                // A null first element comes back as null; an element of any type other than
                // SrmApiSettings or a subclass of it throws InvalidCastException.
                return ((SrmApiSettings)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListReplicatedDatastoresCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListReplicatedDatastoresCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Only code in this assembly can construct these args, so handlers receive instances
        /// rather than building their own.
        /// </summary>
        internal ListReplicatedDatastoresCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                // The check must stay ahead of the indexing: on a failed or cancelled call the
                // reader then sees the call's own failure instead of an index or null error from
                // an unusable results array.
                this.RaiseExceptionIfNecessary();
                // Returns the very array held at index 0; nothing is copied, so two reads of
                // Result give the same instance and element edits made through one read are
                // visible through the next.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListUnassignedReplicatedDatastoresCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListUnassignedReplicatedDatastoresCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Set once in the constructor and never reassigned, so the value behind Result cannot
        /// change after the args are built.
        /// </summary>
        private object[] results;
        
        internal ListUnassignedReplicatedDatastoresCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                // Nothing is cached: each read repeats the error check and the cast, so on a
                // cancelled call every read of Result throws again.
                this.RaiseExceptionIfNecessary();
                // On a call that neither failed nor was cancelled, an empty results array makes
                // this indexing throw IndexOutOfRangeException and a null array throws
                // NullReferenceException.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectionListProtectedDatastoresCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectionListProtectedDatastoresCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the reply for this call only; a separate args object is built for each completion.
        /// </summary>
        private object[] results;
        
        internal ProtectionListProtectedDatastoresCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A zero-length array and a null element are different outcomes: the first returns
                // an empty array, the second returns null, so code that loops over the result
                // should test for null first.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListProtectionGroupsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListProtectionGroupsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListProtectionGroupsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                // Reading Error or Cancelled directly never throws, so a handler can check them
                // first and read Result only when both show success.
                this.RaiseExceptionIfNecessary();
                // By array covariance the cast also accepts an array whose element type derives
                // from ManagedObjectReference; an object[] holding such references still throws
                // InvalidCastException, because the array's own runtime type is checked.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListInventoryMappingsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListInventoryMappingsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Same contract as the other constructors: error, cancelled flag and user state go to the
        /// base, the array is kept as given.
        /// </summary>
        internal ListInventoryMappingsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SrmProtectionInventoryMappingInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns one composite object rather than a list; a null first element yields
                // null, so code reading its members must check for null before dereferencing.
                return ((SrmProtectionInventoryMappingInfo)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListUnassignedReplicatedVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListUnassignedReplicatedVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The array passed here is stored without checks, so a mistyped element is only found when
        /// Result casts it.
        /// </summary>
        internal ListUnassignedReplicatedVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The array element type is fixed by this cast; an element of any other array
                // type, such as one typed with a sibling class, fails with InvalidCastException.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectionListProtectedVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectionListProtectedVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Nothing here validates that exception and cancelled agree with the results; the base
        /// class only reports them.
        /// </summary>
        internal ProtectionListProtectedVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Each read returns the same array instance, so sorting or clearing it in one
                // handler changes what later readers of this args object see.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectionGroupGetParentFolderCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectionGroupGetParentFolderCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// A single-value reply still arrives wrapped in the object array; this class reads its
        /// first slot.
        /// </summary>
        internal ProtectionGroupGetParentFolderCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unlike the array-returning classes, this yields a single reference; a null first
                // element returns null without an exception.
                return ((ManagedObjectReference)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListProtectedVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListProtectedVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Stores the reply array; only index 0 is meaningful to Result.
        /// </summary>
        internal ListProtectedVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SrmProtectionGroupProtectedVm[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast checks the runtime type of the array as a whole: an array typed with a
                // subclass of SrmProtectionGroupProtectedVm passes by covariance, while an
                // object[] with the same contents throws InvalidCastException.
                return ((SrmProtectionGroupProtectedVm[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListProtectedDatastoresCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListProtectedDatastoresCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Builds the args with the reply array and the base-class completion data.
        /// </summary>
        internal ListProtectedDatastoresCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Null entries inside the returned array pass through unchanged, since the cast
                // checks only the array's type and not each element.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListAssociatedVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListAssociatedVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Same storage rule as above: the array reference is kept, not copied.
        /// </summary>
        internal ListAssociatedVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns index 0 cast to a ManagedObjectReference array; extra slots in the
                // results array are ignored.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectionGroupListRecoveryPlansCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectionGroupListRecoveryPlansCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Holds the reply values until Result is read.
        /// </summary>
        internal ProtectionGroupListRecoveryPlansCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A zero-length array here is a successful reply with no entries, distinct from
                // the exception thrown for a failed or cancelled call.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectionGroupQueryVmProtectionCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectionGroupQueryVmProtectionCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Stores the reply alongside the base-class error, cancelled flag and user state.
        /// </summary>
        internal ProtectionGroupQueryVmProtectionCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SrmProtectionGroupVmProtectionInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast covers the array only; each SrmProtectionGroupVmProtectionInfo inside
                // it is returned as stored, including any null entries.
                return ((SrmProtectionGroupVmProtectionInfo[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ProtectVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProtectVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The error and cancelled flag passed here decide whether Result throws; the results array
        /// decides what it returns otherwise.
        /// </summary>
        internal ProtectVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns one reference rather than an array; null is possible and is returned as
                // is.
                return ((ManagedObjectReference)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "UnprotectVmsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UnprotectVmsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Kept by reference, so the same reply array is shared with whoever built these args.
        /// </summary>
        internal UnprotectVmsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A first element of any type other than ManagedObjectReference or a subclass
                // throws InvalidCastException instead of returning null.
                return ((ManagedObjectReference)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListChildProtectionGroupFoldersCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListChildProtectionGroupFoldersCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Carries the reply array and the completion data for the base class.
        /// </summary>
        internal ListChildProtectionGroupFoldersCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the array at index 0 without copying; a null element returns null.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListChildProtectionGroupsCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListChildProtectionGroupsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Same constructor contract: three values to the base, the array stored as given.
        /// </summary>
        internal ListChildProtectionGroupsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Index 0 only; an empty results array on a successful call throws
                // IndexOutOfRangeException here.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "IsCompleteCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsCompleteCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// The reply is one boolean, but it is still passed in boxed inside the object array.
        /// </summary>
        internal IsCompleteCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // This cast unboxes, so index 0 must hold a boxed bool: a null element throws
                // NullReferenceException, and a boxed int such as 1 throws InvalidCastException
                // rather than being converted to true.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "ListPlansCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListPlansCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Stores the reply array for a later Result read.
        /// </summary>
        internal ListPlansCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the stored array itself, so callers that need a private list should copy
                // it before changing it.
                return ((ManagedObjectReference[])(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "RecoveryPlanGetInfoCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecoveryPlanGetInfoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Reply values, error, cancelled flag and user state are all fixed at construction.
        /// </summary>
        internal RecoveryPlanGetInfoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SrmRecoveryPlanInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns one SrmRecoveryPlanInfo object or null; a value of another type at index
                // 0 throws InvalidCastException.
                return ((SrmRecoveryPlanInfo)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "RecoveryPlanGetParentFolderCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecoveryPlanGetParentFolderCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Keeps the reply array reference; nothing is validated until Result is read.
        /// </summary>
        internal RecoveryPlanGetParentFolderCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ManagedObjectReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A single reference comes back, null included, once the error and cancellation
                // check has passed.
                return ((ManagedObjectReference)(this.results[0]));
            }
        }
    }
    
    /// <summary>Asynchronous event args for the "RecoveryPlanGetPeerCompleted" event</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RecoveryPlanGetPeerCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Last of the completion args; it follows the same contract as every class above.
        /// </summary>
        internal RecoveryPlanGetPeerCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SrmRecoveryPlanPeer Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Casts index 0 to SrmRecoveryPlanPeer; a null element yields null, and a reply of
                // another type throws InvalidCastException.
                return ((SrmRecoveryPlanPeer)(this.results[0]));
            }
        }
    }
}
