/*
 * Wraps remote service operations as client methods: each one packs its arguments into an object
 * array and passes it, with the operation name, to the inherited SOAP invocation calls. Most
 * operations here can be called three ways. A blocking call reads the reply at once. A Begin/End
 * pair must be ended with the same IAsyncResult that the Begin call returned. An event-based Async
 * form caches a SendOrPostCallback in a field, passes it to InvokeAsync, and lets a private
 * handler turn the untyped outcome into typed event arguments for the matching event. Only the
 * synchronous methods carry the SOAP attributes, and the other forms reach the same operation by
 * using the same name string and argument order.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class SrmService : SrmServiceBase {
        /// <remarks/>
        public void ListChildProtectionGroupsAsync(ManagedObjectReference _this, object userState) {
            // The callback is created only on the first call, because of this null check, and then
            // stays in the field. Later calls reuse that one delegate instead of allocating a new
            // one each time.
            if ((this.ListChildProtectionGroupsOperationCompleted == null)) {
                // The delegate points at the private handler below. The base class hands the
                // handler an InvokeCompletedEventArgs as its object argument once the reply, an
                // error or a cancellation is in.
                this.ListChildProtectionGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListChildProtectionGroupsOperationCompleted);
            }
            // The name string selects which operation's request and response description the base
            // class uses, so it must stay identical to the name used by the other forms of this
            // operation. The one-element array carries the target object reference.
            this.InvokeAsync("ListChildProtectionGroups", new object[] {
                        _this}, this.ListChildProtectionGroupsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous call ends, whether it succeeded, failed or was cancelled.
        /// Failures reach callers through the Error property of the event arguments, not as an
        /// exception thrown here.
        /// </summary>
        private void OnListChildProtectionGroupsOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, server faults included. A caller must
            // attach to ListChildProtectionGroupsCompleted before the call finishes in order to
            // see anything.
            if ((this.ListChildProtectionGroupsCompleted != null)) {
                // The cast relies on the base class passing InvokeCompletedEventArgs. Any other
                // object would raise InvalidCastException on this line.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, which gives the returned value its typed form. The proxy itself is
                // passed as the sender.
                this.ListChildProtectionGroupsCompleted(this, new ListChildProtectionGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetProtectionGroup(ManagedObjectReference _this, string name) {
            // Blocks until the reply arrives. The base class pairs the array slots by position
            // with the parameters of this attributed method, so reordering the two elements would
            // send each value under the other's element name.
            object[] results = this.Invoke("GetProtectionGroup", new object[] {
                        _this,
                        name});
            // With the wrapped style the reply's returnval element is deserialized into the first
            // slot of the results array. A null slot passes through this reference cast as null,
            // while a value of another type throws InvalidCastException.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProtectionGroup(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking and returns at once. The returned handle
            // must later be given to EndGetProtectionGroup to collect the reference; callback and
            // asyncState go straight to the base class.
            return this.BeginInvoke("GetProtectionGroup", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndGetProtectionGroup(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running. Any failure of the call surfaces
            // here, not in BeginGetProtectionGroup.
            object[] results = this.EndInvoke(asyncResult);
            // Same first-slot read as the synchronous GetProtectionGroup, so both forms yield the
            // same value for the same reply.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void GetProtectionGroupAsync(ManagedObjectReference _this, string name) {
            // Passes a null user state, so GetProtectionGroupCompleted handlers see null in
            // UserState and cannot use it to tell overlapping calls apart.
            this.GetProtectionGroupAsync(_this, name, null);
        }
        
        /// <remarks/>
        public void GetProtectionGroupAsync(ManagedObjectReference _this, string name, object userState) {
            // Lazy creation as in the other Async forms, using the callback field that belongs to
            // this operation only.
            if ((this.GetProtectionGroupOperationCompleted == null)) {
                this.GetProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProtectionGroupOperationCompleted);
            }
            // The name goes second, after the target reference, matching the parameter order of
            // the synchronous GetProtectionGroup whose description the base class applies.
            this.InvokeAsync("GetProtectionGroup", new object[] {
                        _this,
                        name}, this.GetProtectionGroupOperationCompleted, userState);
        }
        
        private void OnGetProtectionGroupOperationCompleted(object arg) {
            // A missing handler on GetProtectionGroupCompleted means the result and any error are
            // silently discarded.
            if ((this.GetProtectionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw results array, and the reference it holds is
                // exposed there rather than cast here.
                this.GetProtectionGroupCompleted(this, new GetProtectionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionTaskVmTask[] GetTasks(ManagedObjectReference _this) {
            // The target reference is the only argument. The reply is an array of
            // SrmProtectionTaskVmTask rather than a single value.
            object[] results = this.Invoke("GetTasks", new object[] {
                        _this});
            // Casts the first slot to the whole array type, because the repeated returnval
            // elements are deserialized together into that one slot.
            return ((SrmProtectionTaskVmTask[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTasks(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts GetTasks without blocking; pass the returned handle to EndGetTasks.
            return this.BeginInvoke("GetTasks", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionTaskVmTask[] EndGetTasks(System.IAsyncResult asyncResult) {
            // Waits for and collects the reply begun by BeginGetTasks, rethrowing any failure of
            // the call here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmProtectionTaskVmTask[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTasksAsync(ManagedObjectReference _this) {
            // Forwards with a null user state to the overload that does the work.
            this.GetTasksAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetTasksAsync(ManagedObjectReference _this, object userState) {
            // Builds the GetTasks completion delegate once and keeps it for later calls.
            if ((this.GetTasksOperationCompleted == null)) {
                this.GetTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTasksOperationCompleted);
            }
            // Uses the same operation name and argument order as GetTasks and BeginGetTasks so all
            // three send identical requests.
            this.InvokeAsync("GetTasks", new object[] {
                        _this}, this.GetTasksOperationCompleted, userState);
        }
        
        private void OnGetTasksOperationCompleted(object arg) {
            // GetTasksCompleted is raised only when it has subscribers; otherwise the task array
            // is lost.
            if ((this.GetTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array in the results is handed to GetTasksCompletedEventArgs untouched for
                // typed access.
                this.GetTasksCompleted(this, new GetTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsComplete(ManagedObjectReference _this) {
            // Asks the service for a boolean status of the target object, with the reference as
            // the only argument.
            object[] results = this.Invoke("IsComplete", new object[] {
                        _this});
            // Unlike the reference-type returns, this is an unboxing conversion. A null in the
            // first slot throws NullReferenceException instead of giving false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of IsComplete; EndIsComplete must receive the returned handle.
            return this.BeginInvoke("IsComplete", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsComplete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the synchronous form: a null slot throws and a boxed bool yields
            // its value.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsCompleteAsync(ManagedObjectReference _this) {
            // Null user state is passed on to the two-argument overload.
            this.IsCompleteAsync(_this, null);
        }
        
        /// <remarks/>
        public void IsCompleteAsync(ManagedObjectReference _this, object userState) {
            // The IsComplete delegate is created once and cached in its own field.
            if ((this.IsCompleteOperationCompleted == null)) {
                this.IsCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCompleteOperationCompleted);
            }
            // The array holds only the target reference, in the same position as in IsComplete.
            this.InvokeAsync("IsComplete", new object[] {
                        _this}, this.IsCompleteOperationCompleted, userState);
        }
        
        private void OnIsCompleteOperationCompleted(object arg) {
            // No subscriber on IsCompleteCompleted means the boolean and any error are dropped.
            if ((this.IsCompleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean stays boxed in Results until the typed args read it.
                this.IsCompleteCompleted(this, new IsCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] GetResult(ManagedObjectReference _this) {
            // The reply for the target is read as an array of TaskInfo.
            object[] results = this.Invoke("GetResult", new object[] {
                        _this});
            // The first slot holds the entire deserialized TaskInfo array.
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetResult(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts GetResult without blocking; finish it with EndGetResult.
            return this.BeginInvoke("GetResult", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskInfo[] EndGetResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Gives the same TaskInfo array as GetResult would for the same reply.
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetResultAsync(ManagedObjectReference _this) {
            this.GetResultAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetResultAsync(ManagedObjectReference _this, object userState) {
            // Lazy, one-time creation of the GetResult completion delegate.
            if ((this.GetResultOperationCompleted == null)) {
                this.GetResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultOperationCompleted);
            }
            this.InvokeAsync("GetResult", new object[] {
                        _this}, this.GetResultOperationCompleted, userState);
        }
        
        private void OnGetResultOperationCompleted(object arg) {
            // GetResultCompleted is raised only if a handler is attached.
            if ((this.GetResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultCompleted(this, new GetResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupVmProtectionInfo[] GetProtectionStatus(ManagedObjectReference _this) {
            // Returns one SrmProtectionGroupVmProtectionInfo entry per element the reply contains,
            // all collected from the first result slot.
            object[] results = this.Invoke("GetProtectionStatus", new object[] {
                        _this});
            return ((SrmProtectionGroupVmProtectionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProtectionStatus(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; the handle must go to EndGetProtectionStatus.
            return this.BeginInvoke("GetProtectionStatus", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupVmProtectionInfo[] EndGetProtectionStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts to the same array type as the synchronous GetProtectionStatus.
            return ((SrmProtectionGroupVmProtectionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetProtectionStatusAsync(ManagedObjectReference _this) {
            this.GetProtectionStatusAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetProtectionStatusAsync(ManagedObjectReference _this, object userState) {
            // The GetProtectionStatus callback is cached after its first creation.
            if ((this.GetProtectionStatusOperationCompleted == null)) {
                this.GetProtectionStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProtectionStatusOperationCompleted);
            }
            this.InvokeAsync("GetProtectionStatus", new object[] {
                        _this}, this.GetProtectionStatusOperationCompleted, userState);
        }
        
        private void OnGetProtectionStatusOperationCompleted(object arg) {
            // Without a GetProtectionStatusCompleted subscriber the status array is discarded.
            if ((this.GetProtectionStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProtectionStatusCompleted(this, new GetProtectionStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetRecoveryPlanRootFolder(ManagedObjectReference _this) {
            // Returns a single reference from the first slot for the target object passed in.
            object[] results = this.Invoke("GetRecoveryPlanRootFolder", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRecoveryPlanRootFolder(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of GetRecoveryPlanRootFolder; pair it with
            // EndGetRecoveryPlanRootFolder.
            return this.BeginInvoke("GetRecoveryPlanRootFolder", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndGetRecoveryPlanRootFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void GetRecoveryPlanRootFolderAsync(ManagedObjectReference _this) {
            this.GetRecoveryPlanRootFolderAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetRecoveryPlanRootFolderAsync(ManagedObjectReference _this, object userState) {
            // The callback field for this operation is filled once and reused afterwards.
            if ((this.GetRecoveryPlanRootFolderOperationCompleted == null)) {
                this.GetRecoveryPlanRootFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecoveryPlanRootFolderOperationCompleted);
            }
            this.InvokeAsync("GetRecoveryPlanRootFolder", new object[] {
                        _this}, this.GetRecoveryPlanRootFolderOperationCompleted, userState);
        }
        
        private void OnGetRecoveryPlanRootFolderOperationCompleted(object arg) {
            // The event checked and raised here is GetRecoveryPlanRootFolderCompletedEvent, with
            // an Event suffix unlike the events of the earlier operations. Subscribers must attach
            // under that exact name.
            if ((this.GetRecoveryPlanRootFolderCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecoveryPlanRootFolderCompletedEvent(this, new GetRecoveryPlanRootFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListPlans(ManagedObjectReference _this) {
            // The reply is an array of object references, gathered from repeated returnval
            // elements into the first slot.
            object[] results = this.Invoke("ListPlans", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListPlans(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of ListPlans; the handle goes to EndListPlans.
            return this.BeginInvoke("ListPlans", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListPlans(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListPlansAsync(ManagedObjectReference _this) {
            this.ListPlansAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListPlansAsync(ManagedObjectReference _this, object userState) {
            // Caches the ListPlans completion delegate on first use.
            if ((this.ListPlansOperationCompleted == null)) {
                this.ListPlansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListPlansOperationCompleted);
            }
            this.InvokeAsync("ListPlans", new object[] {
                        _this}, this.ListPlansOperationCompleted, userState);
        }
        
        private void OnListPlansOperationCompleted(object arg) {
            // As with the root folder call, the event name here carries the Event suffix:
            // ListPlansCompletedEvent.
            if ((this.ListPlansCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListPlansCompletedEvent(this, new ListPlansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetHistory(ManagedObjectReference _this, ManagedObjectReference plan) {
            // Two references are sent: the target first, then the plan. Their order must match the
            // parameters of this attributed method.
            object[] results = this.Invoke("GetHistory", new object[] {
                        _this,
                        plan});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetHistory(ManagedObjectReference _this, ManagedObjectReference plan, System.AsyncCallback callback, object asyncState) {
            // Same two-reference array as GetHistory, in the same order, followed by the callback
            // and the caller's state.
            return this.BeginInvoke("GetHistory", new object[] {
                        _this,
                        plan}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndGetHistory(System.IAsyncResult asyncResult) {
            // Collects the single reference returned for the plan passed to BeginGetHistory.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void GetHistoryAsync(ManagedObjectReference _this, ManagedObjectReference plan) {
            // Forwards both references with a null user state.
            this.GetHistoryAsync(_this, plan, null);
        }
        
        /// <remarks/>
        public void GetHistoryAsync(ManagedObjectReference _this, ManagedObjectReference plan, object userState) {
            if ((this.GetHistoryOperationCompleted == null)) {
                this.GetHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryOperationCompleted);
            }
            // The target and plan keep the positions used by GetHistory so all forms serialize
            // alike.
            this.InvokeAsync("GetHistory", new object[] {
                        _this,
                        plan}, this.GetHistoryOperationCompleted, userState);
        }
        
        private void OnGetHistoryOperationCompleted(object arg) {
            // Raised only when GetHistoryCompletedEvent has subscribers.
            if ((this.GetHistoryCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryCompletedEvent(this, new GetHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateRecoveryPlan(ManagedObjectReference _this, string name, ManagedObjectReference folder, [System.Xml.Serialization.XmlElementAttribute("groups")] ManagedObjectReference[] groups, string description, [System.Xml.Serialization.XmlElementAttribute("mapping")] SrmRecoveryTestNetworkMapping[] mapping) {
            // Six arguments go in declaration order. Because of the XmlElement attributes on
            // groups and mapping, each item of those arrays becomes its own repeated element named
            // groups or mapping, not a child of a wrapping element.
            object[] results = this.Invoke("CreateRecoveryPlan", new object[] {
                        _this,
                        name,
                        folder,
                        groups,
                        description,
                        mapping});
            // The reply is one object reference, read from the first slot like the other
            // single-reference returns.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateRecoveryPlan(ManagedObjectReference _this, string name, ManagedObjectReference folder, ManagedObjectReference[] groups, string description, SrmRecoveryTestNetworkMapping[] mapping, System.AsyncCallback callback, object asyncState) {
            // These parameters carry no XmlElement attributes, yet the request is still shaped by
            // CreateRecoveryPlan, because the base class finds the operation by this name. The six
            // values must therefore stay in the same order.
            return this.BeginInvoke("CreateRecoveryPlan", new object[] {
                        _this,
                        name,
                        folder,
                        groups,
                        description,
                        mapping}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateRecoveryPlan(System.IAsyncResult asyncResult) {
            // Waits for the CreateRecoveryPlan reply started by the Begin call and rethrows any
            // failure here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void CreateRecoveryPlanAsync(ManagedObjectReference _this, string name, ManagedObjectReference folder, ManagedObjectReference[] groups, string description, SrmRecoveryTestNetworkMapping[] mapping) {
            // Forwards all six arguments unchanged with a null user state.
            this.CreateRecoveryPlanAsync(_this, name, folder, groups, description, mapping, null);
        }
        
        /// <remarks/>
        public void CreateRecoveryPlanAsync(ManagedObjectReference _this, string name, ManagedObjectReference folder, ManagedObjectReference[] groups, string description, SrmRecoveryTestNetworkMapping[] mapping, object userState) {
            // One-time creation of the CreateRecoveryPlan completion delegate.
            if ((this.CreateRecoveryPlanOperationCompleted == null)) {
                this.CreateRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateRecoveryPlanOperationCompleted);
            }
            // Same six-slot array and order as the synchronous and Begin forms.
            this.InvokeAsync("CreateRecoveryPlan", new object[] {
                        _this,
                        name,
                        folder,
                        groups,
                        description,
                        mapping}, this.CreateRecoveryPlanOperationCompleted, userState);
        }
        
        private void OnCreateRecoveryPlanOperationCompleted(object arg) {
            // The result is lost unless CreateRecoveryPlanCompletedEvent has a handler.
            if ((this.CreateRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateRecoveryPlanCompletedEvent(this, new CreateRecoveryPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference DeleteRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference plan) {
            // Sends the target and the plan reference in that order. The reply is a single object
            // reference, not void.
            object[] results = this.Invoke("DeleteRecoveryPlan", new object[] {
                        _this,
                        plan});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference plan, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same two-reference array; pair it with
            // EndDeleteRecoveryPlan.
            return this.BeginInvoke("DeleteRecoveryPlan", new object[] {
                        _this,
                        plan}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndDeleteRecoveryPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference plan) {
            // Null user state is passed to the three-argument overload.
            this.DeleteRecoveryPlanAsync(_this, plan, null);
        }
        
        /// <remarks/>
        public void DeleteRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference plan, object userState) {
            // Caches the DeleteRecoveryPlan callback after its first creation.
            if ((this.DeleteRecoveryPlanOperationCompleted == null)) {
                this.DeleteRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecoveryPlanOperationCompleted);
            }
            this.InvokeAsync("DeleteRecoveryPlan", new object[] {
                        _this,
                        plan}, this.DeleteRecoveryPlanOperationCompleted, userState);
        }
        
        private void OnDeleteRecoveryPlanOperationCompleted(object arg) {
            // Raised only if DeleteRecoveryPlanCompletedEvent has subscribers.
            if ((this.DeleteRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecoveryPlanCompletedEvent(this, new DeleteRecoveryPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmRecoveryPlanInfo RecoveryPlanGetInfo(ManagedObjectReference _this) {
            // Reads the target's details as one SrmRecoveryPlanInfo object from the first slot.
            object[] results = this.Invoke("RecoveryPlanGetInfo", new object[] {
                        _this});
            return ((SrmRecoveryPlanInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecoveryPlanGetInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndRecoveryPlanGetInfo must get the returned handle.
            return this.BeginInvoke("RecoveryPlanGetInfo", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmRecoveryPlanInfo EndRecoveryPlanGetInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmRecoveryPlanInfo)(results[0]));
        }
        
        /// <remarks/>
        public void RecoveryPlanGetInfoAsync(ManagedObjectReference _this) {
            this.RecoveryPlanGetInfoAsync(_this, null);
        }
        
        /// <remarks/>
        public void RecoveryPlanGetInfoAsync(ManagedObjectReference _this, object userState) {
            // The RecoveryPlanGetInfo delegate is built once and reused.
            if ((this.RecoveryPlanGetInfoOperationCompleted == null)) {
                this.RecoveryPlanGetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanGetInfoOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanGetInfo", new object[] {
                        _this}, this.RecoveryPlanGetInfoOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanGetInfoOperationCompleted(object arg) {
            // Without a RecoveryPlanGetInfoCompletedEvent handler the info object is dropped.
            if ((this.RecoveryPlanGetInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanGetInfoCompletedEvent(this, new RecoveryPlanGetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RecoveryPlanGetParentFolder(ManagedObjectReference _this) {
            // Returns one reference for the target, cast from the first result slot.
            object[] results = this.Invoke("RecoveryPlanGetParentFolder", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecoveryPlanGetParentFolder(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of RecoveryPlanGetParentFolder; finish with the matching End
            // call.
            return this.BeginInvoke("RecoveryPlanGetParentFolder", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRecoveryPlanGetParentFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void RecoveryPlanGetParentFolderAsync(ManagedObjectReference _this) {
            this.RecoveryPlanGetParentFolderAsync(_this, null);
        }
        
        /// <remarks/>
        public void RecoveryPlanGetParentFolderAsync(ManagedObjectReference _this, object userState) {
            // Lazy creation of this operation's completion delegate.
            if ((this.RecoveryPlanGetParentFolderOperationCompleted == null)) {
                this.RecoveryPlanGetParentFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanGetParentFolderOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanGetParentFolder", new object[] {
                        _this}, this.RecoveryPlanGetParentFolderOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanGetParentFolderOperationCompleted(object arg) {
            // Raised only when RecoveryPlanGetParentFolderCompletedEvent has subscribers.
            if ((this.RecoveryPlanGetParentFolderCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanGetParentFolderCompletedEvent(this, new RecoveryPlanGetParentFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmRecoveryPlanPeer RecoveryPlanGetPeer(ManagedObjectReference _this) {
            // The reply is deserialized into one SrmRecoveryPlanPeer in the first slot.
            object[] results = this.Invoke("RecoveryPlanGetPeer", new object[] {
                        _this});
            return ((SrmRecoveryPlanPeer)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecoveryPlanGetPeer(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; collect the peer with EndRecoveryPlanGetPeer.
            return this.BeginInvoke("RecoveryPlanGetPeer", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmRecoveryPlanPeer EndRecoveryPlanGetPeer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmRecoveryPlanPeer)(results[0]));
        }
        
        /// <remarks/>
        public void RecoveryPlanGetPeerAsync(ManagedObjectReference _this) {
            this.RecoveryPlanGetPeerAsync(_this, null);
        }
        
        /// <remarks/>
        public void RecoveryPlanGetPeerAsync(ManagedObjectReference _this, object userState) {
            // Caches the RecoveryPlanGetPeer callback on first use.
            if ((this.RecoveryPlanGetPeerOperationCompleted == null)) {
                this.RecoveryPlanGetPeerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanGetPeerOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanGetPeer", new object[] {
                        _this}, this.RecoveryPlanGetPeerOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanGetPeerOperationCompleted(object arg) {
            // The peer value is discarded unless RecoveryPlanGetPeerCompletedEvent has a handler.
            if ((this.RecoveryPlanGetPeerCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanGetPeerCompletedEvent(this, new RecoveryPlanGetPeerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string RecoveryPlanGetLocation(ManagedObjectReference _this) {
            // Only a synchronous call for this operation is defined here, taking just the target
            // reference.
            object[] results = this.Invoke("RecoveryPlanGetLocation", new object[] {
                        _this});
            // A string is a reference type, so a null first slot comes back as null rather than
            // throwing.
            return ((string)(results[0]));
        }
    }
}
