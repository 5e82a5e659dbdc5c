/*
 * Exposes the protection-group operations of the urn:srm0 SOAP service as client methods. Each
 * method names the remote operation and sends the target object reference _this as the first
 * argument. Every operation comes in three calling styles that share one wire format: a blocking
 * call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based form
 * through InvokeAsync. In the event-based form, a private handler raises the matching Completed
 * event when the call finishes. That form keeps one lazily created SendOrPostCallback per
 * operation in an instance field, and later calls reuse it. Replies come back as an object array
 * whose first slot holds the returnval element, cast to the declared return type.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    public partial class SrmService : SrmServiceBase {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupProtectedVm[] ListProtectedVms(ManagedObjectReference _this) {
            // Invoke serializes _this inside a wrapper element named after the operation in the
            // urn:srm0 namespace and sends it with the SOAP action urn:srm0/5.0 from the
            // attribute. It then blocks until the reply arrives. The string must match this
            // method's name, because the base class looks up the attribute and parameter metadata
            // by that name; renaming the method without the string breaks the call. A SOAP fault
            // surfaces here as an exception, not as a return value.
            object[] results = this.Invoke("ListProtectedVms", new object[] {
                        _this});
            // The results array holds one entry per return or out value. With no out parameters
            // only slot 0 is used, and it holds the deserialized returnval element typed as the
            // protected-VM record array.
            return ((SrmProtectionGroupProtectedVm[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListProtectedVms(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult that the
            // caller later hands to EndListProtectedVms. The callback runs once the reply is in,
            // and asyncState comes back on the IAsyncResult.
            return this.BeginInvoke("ListProtectedVms", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupProtectedVm[] EndListProtectedVms(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the reply has not arrived yet and rethrows any fault from the
            // request, so errors from the Begin call appear only here. The asyncResult must be the
            // one returned by BeginListProtectedVms.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same cast as the blocking form, because slot 0 again holds the returnval
            // array.
            return ((SrmProtectionGroupProtectedVm[])(results[0]));
        }
        
        /// <remarks/>
        public void ListProtectedVmsAsync(ManagedObjectReference _this) {
            // Passes a null userState. Without a distinct token, concurrent calls of this
            // operation cannot be told apart in the Completed handler.
            this.ListProtectedVmsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListProtectedVmsAsync(ManagedObjectReference _this, object userState) {
            // The delegate is created on the first event-based call and kept in the field, so
            // every later call reuses the same callback instead of allocating a new one.
            if ((this.ListProtectedVmsOperationCompleted == null)) {
                this.ListProtectedVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListProtectedVmsOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, it posts the
            // callback through the synchronization context captured for this call, so the
            // Completed event is raised on that context, such as the thread that started the call.
            this.InvokeAsync("ListProtectedVms", new object[] {
                        _this}, this.ListProtectedVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs for each completion posted by InvokeAsync, including failures and cancellation,
        /// which arrive in the same argument object instead of as exceptions.
        /// </summary>
        private void OnListProtectedVmsOperationCompleted(object arg) {
            // With no subscriber, the reply and any error are dropped, since nothing else observes
            // the completion.
            if ((this.ListProtectedVmsCompleted != null)) {
                // The posted argument carries Results, Error, Cancelled and the userState given to
                // ListProtectedVmsAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results together with Error, Cancelled and userState in the event
                // args type for this operation, so subscribers receive one object per completed
                // call.
                this.ListProtectedVmsCompleted(this, new ListProtectedVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListProtectedDatastores(ManagedObjectReference _this) {
            // Has the same request shape as ListProtectedVms, with only _this sent. The reply is
            // an array of plain object references rather than typed records.
            object[] results = this.Invoke("ListProtectedDatastores", new object[] {
                        _this});
            // Slot 0 is cast straight to ManagedObjectReference[], so a reply of any other type
            // would throw InvalidCastException here.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListProtectedDatastores(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The operation name must stay identical to the one in the blocking call so that both
            // styles send the same request.
            return this.BeginInvoke("ListProtectedDatastores", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListProtectedDatastores(System.IAsyncResult asyncResult) {
            // Rethrows any fault raised during the request started by
            // BeginListProtectedDatastores.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same slot and cast as the blocking form.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListProtectedDatastoresAsync(ManagedObjectReference _this) {
            // Uses null as userState, as every single-argument event-based form here does.
            this.ListProtectedDatastoresAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListProtectedDatastoresAsync(ManagedObjectReference _this, object userState) {
            // The callback is created once per instance and reused for all later datastore
            // listings.
            if ((this.ListProtectedDatastoresOperationCompleted == null)) {
                this.ListProtectedDatastoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListProtectedDatastoresOperationCompleted);
            }
            // Completion is reported through OnListProtectedDatastoresOperationCompleted, not
            // returned to the caller.
            this.InvokeAsync("ListProtectedDatastores", new object[] {
                        _this}, this.ListProtectedDatastoresOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives success, fault and cancellation alike and forwards them through the Completed
        /// event.
        /// </summary>
        private void OnListProtectedDatastoresOperationCompleted(object arg) {
            // If no handler is attached, the outcome of the call is discarded.
            if ((this.ListProtectedDatastoresCompleted != null)) {
                // The argument posted by InvokeAsync carries the raw results and call status.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args keep the raw results array, so slot 0 still holds the
                // reference array.
                this.ListProtectedDatastoresCompleted(this, new ListProtectedDatastoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListAssociatedVms(ManagedObjectReference _this) {
            // Sends only _this, like the other listing operations, and returns object references
            // rather than protected-VM records.
            object[] results = this.Invoke("ListAssociatedVms", new object[] {
                        _this});
            // The cast assumes the returnval element deserialized as a ManagedObjectReference
            // array.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListAssociatedVms(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndListAssociatedVms; keep the returned IAsyncResult to finish the call.
            return this.BeginInvoke("ListAssociatedVms", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListAssociatedVms(System.IAsyncResult asyncResult) {
            // Blocks until the reply arrives if the call has not completed, and throws any fault
            // from the request.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the same slot as the blocking form.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListAssociatedVmsAsync(ManagedObjectReference _this) {
            // Has no user token, so overlapping calls look alike in the Completed event.
            this.ListAssociatedVmsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListAssociatedVmsAsync(ManagedObjectReference _this, object userState) {
            // The lazy creation keeps one delegate per instance for this operation.
            if ((this.ListAssociatedVmsOperationCompleted == null)) {
                this.ListAssociatedVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListAssociatedVmsOperationCompleted);
            }
            // The request is identical to the one ListAssociatedVms sends; only the way completion
            // is delivered differs.
            this.InvokeAsync("ListAssociatedVms", new object[] {
                        _this}, this.ListAssociatedVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion into the typed ListAssociatedVmsCompleted event.
        /// </summary>
        private void OnListAssociatedVmsOperationCompleted(object arg) {
            if ((this.ListAssociatedVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Error and Cancelled through unchanged, so subscribers must check them
                // before reading the result.
                this.ListAssociatedVmsCompleted(this, new ListAssociatedVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupProtectionState GetProtectionState(ManagedObjectReference _this) {
            // The reply is a single record describing the protection state, not an array.
            object[] results = this.Invoke("GetProtectionState", new object[] {
                        _this});
            // Slot 0 holds that one deserialized record.
            return ((SrmProtectionGroupProtectionState)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProtectionState(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the state query and returns at once.
            return this.BeginInvoke("GetProtectionState", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupProtectionState EndGetProtectionState(System.IAsyncResult asyncResult) {
            // Must be given the IAsyncResult from BeginGetProtectionState, and rethrows any fault
            // from that request.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same single-record cast as the blocking form.
            return ((SrmProtectionGroupProtectionState)(results[0]));
        }
        
        /// <remarks/>
        public void GetProtectionStateAsync(ManagedObjectReference _this) {
            // Forwards with a null user token.
            this.GetProtectionStateAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetProtectionStateAsync(ManagedObjectReference _this, object userState) {
            // Reuses the callback stored from the first call of this operation.
            if ((this.GetProtectionStateOperationCompleted == null)) {
                this.GetProtectionStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProtectionStateOperationCompleted);
            }
            // The state arrives later through GetProtectionStateCompleted.
            this.InvokeAsync("GetProtectionState", new object[] {
                        _this}, this.GetProtectionStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per finished asynchronous state query.
        /// </summary>
        private void OnGetProtectionStateOperationCompleted(object arg) {
            // Without subscribers, the returned state is lost.
            if ((this.GetProtectionStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the single-record result and the call status in the state-specific event
                // args.
                this.GetProtectionStateCompleted(this, new GetProtectionStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string ProtectionGroupGetOperationalLocation(ManagedObjectReference _this) {
            // The reply is a single string carried in the returnval element.
            object[] results = this.Invoke("ProtectionGroupGetOperationalLocation", new object[] {
                        _this});
            // A string cast on slot 0 passes a null slot through as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionGroupGetOperationalLocation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the location query without blocking.
            return this.BeginInvoke("ProtectionGroupGetOperationalLocation", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndProtectionGroupGetOperationalLocation(System.IAsyncResult asyncResult) {
            // Finishes the call and rethrows any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the same string slot as the blocking form.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionGroupGetOperationalLocationAsync(ManagedObjectReference _this) {
            // Forwards with a null user token.
            this.ProtectionGroupGetOperationalLocationAsync(_this, null);
        }
        
        /// <remarks/>
        public void ProtectionGroupGetOperationalLocationAsync(ManagedObjectReference _this, object userState) {
            // The callback field is filled once and then shared by every later call of this
            // operation.
            if ((this.ProtectionGroupGetOperationalLocationOperationCompleted == null)) {
                this.ProtectionGroupGetOperationalLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionGroupGetOperationalLocationOperationCompleted);
            }
            // Completion is delivered through ProtectionGroupGetOperationalLocationCompleted.
            this.InvokeAsync("ProtectionGroupGetOperationalLocation", new object[] {
                        _this}, this.ProtectionGroupGetOperationalLocationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into the location-specific event.
        /// </summary>
        private void OnProtectionGroupGetOperationalLocationOperationCompleted(object arg) {
            // If nobody listens, the string and any error are discarded.
            if ((this.ProtectionGroupGetOperationalLocationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results so the event args can expose the string.
                this.ProtectionGroupGetOperationalLocationCompleted(this, new ProtectionGroupGetOperationalLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ProtectionGroupListRecoveryPlans(ManagedObjectReference _this) {
            // Returns the recovery plans as plain object references.
            object[] results = this.Invoke("ProtectionGroupListRecoveryPlans", new object[] {
                        _this});
            // Slot 0 holds the reference array from the returnval element.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionGroupListRecoveryPlans(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the recovery-plan listing without blocking.
            return this.BeginInvoke("ProtectionGroupListRecoveryPlans", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndProtectionGroupListRecoveryPlans(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request begun by BeginProtectionGroupListRecoveryPlans.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same cast as the blocking form.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionGroupListRecoveryPlansAsync(ManagedObjectReference _this) {
            // Forwards with a null user token.
            this.ProtectionGroupListRecoveryPlansAsync(_this, null);
        }
        
        /// <remarks/>
        public void ProtectionGroupListRecoveryPlansAsync(ManagedObjectReference _this, object userState) {
            // Creates the shared callback on first use.
            if ((this.ProtectionGroupListRecoveryPlansOperationCompleted == null)) {
                this.ProtectionGroupListRecoveryPlansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionGroupListRecoveryPlansOperationCompleted);
            }
            // The plans arrive later through ProtectionGroupListRecoveryPlansCompleted.
            this.InvokeAsync("ProtectionGroupListRecoveryPlans", new object[] {
                        _this}, this.ProtectionGroupListRecoveryPlansOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for each finished listing.
        /// </summary>
        private void OnProtectionGroupListRecoveryPlansOperationCompleted(object arg) {
            if ((this.ProtectionGroupListRecoveryPlansCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel with the results in one event args object.
                this.ProtectionGroupListRecoveryPlansCompleted(this, new ProtectionGroupListRecoveryPlansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupVmProtectionInfo[] ProtectionGroupQueryVmProtection(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vms")] ManagedObjectReference[] vms) {
            // The argument order must stay _this then vms, matching the parameter order. The
            // XmlElementAttribute on vms writes each entry as its own vms element directly under
            // the wrapper, with no enclosing array element, so an empty array sends no vms
            // elements at all.
            object[] results = this.Invoke("ProtectionGroupQueryVmProtection", new object[] {
                        _this,
                        vms});
            // The reply holds one protection-info record per entry the service reports back for
            // the queried VMs.
            return ((SrmProtectionGroupVmProtectionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionGroupQueryVmProtection(ManagedObjectReference _this, ManagedObjectReference[] vms, System.AsyncCallback callback, object asyncState) {
            // Sends the same two arguments in the same order as the blocking form.
            return this.BeginInvoke("ProtectionGroupQueryVmProtection", new object[] {
                        _this,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupVmProtectionInfo[] EndProtectionGroupQueryVmProtection(System.IAsyncResult asyncResult) {
            // Finishes the query and rethrows any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same record-array cast as the blocking form.
            return ((SrmProtectionGroupVmProtectionInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionGroupQueryVmProtectionAsync(ManagedObjectReference _this, ManagedObjectReference[] vms) {
            // Forwards both arguments and a null user token.
            this.ProtectionGroupQueryVmProtectionAsync(_this, vms, null);
        }
        
        /// <remarks/>
        public void ProtectionGroupQueryVmProtectionAsync(ManagedObjectReference _this, ManagedObjectReference[] vms, object userState) {
            // One callback per instance serves every protection query.
            if ((this.ProtectionGroupQueryVmProtectionOperationCompleted == null)) {
                this.ProtectionGroupQueryVmProtectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionGroupQueryVmProtectionOperationCompleted);
            }
            // The vms array is serialized when the request is sent, using the same repeated vms
            // elements as the blocking call.
            this.InvokeAsync("ProtectionGroupQueryVmProtection", new object[] {
                        _this,
                        vms}, this.ProtectionGroupQueryVmProtectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished query into the typed ProtectionGroupQueryVmProtectionCompleted event.
        /// </summary>
        private void OnProtectionGroupQueryVmProtectionOperationCompleted(object arg) {
            if ((this.ProtectionGroupQueryVmProtectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is wrapped as is; its slot 0 holds the info records.
                this.ProtectionGroupQueryVmProtectionCompleted(this, new ProtectionGroupQueryVmProtectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ProtectVms(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vms")] SrmProtectionGroupVmProtectionSpec[] vms) {
            // Takes VM protection specs rather than bare references, and returns a single object
            // reference instead of a list.
            object[] results = this.Invoke("ProtectVms", new object[] {
                        _this,
                        vms});
            // Slot 0 holds that single reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectVms(ManagedObjectReference _this, SrmProtectionGroupVmProtectionSpec[] vms, System.AsyncCallback callback, object asyncState) {
            // Starts the protect request and returns at once.
            return this.BeginInvoke("ProtectVms", new object[] {
                        _this,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndProtectVms(System.IAsyncResult asyncResult) {
            // Finishing the call rethrows any fault from the protect request.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same single-reference cast as the blocking form.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void ProtectVmsAsync(ManagedObjectReference _this, SrmProtectionGroupVmProtectionSpec[] vms) {
            // Forwards with a null user token.
            this.ProtectVmsAsync(_this, vms, null);
        }
        
        /// <remarks/>
        public void ProtectVmsAsync(ManagedObjectReference _this, SrmProtectionGroupVmProtectionSpec[] vms, object userState) {
            // Creates the callback on first use and shares it afterwards.
            if ((this.ProtectVmsOperationCompleted == null)) {
                this.ProtectVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectVmsOperationCompleted);
            }
            // The spec array is sent as repeated vms elements, as in the blocking form.
            this.InvokeAsync("ProtectVms", new object[] {
                        _this,
                        vms}, this.ProtectVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into ProtectVmsCompleted.
        /// </summary>
        private void OnProtectVmsOperationCompleted(object arg) {
            if ((this.ProtectVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapped results keep the returned reference in slot 0.
                this.ProtectVmsCompleted(this, new ProtectVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference UnprotectVms(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vms")] ManagedObjectReference[] vms) {
            // Mirrors ProtectVms but sends plain VM references, and also returns a single
            // reference.
            object[] results = this.Invoke("UnprotectVms", new object[] {
                        _this,
                        vms});
            // Slot 0 holds the returned reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUnprotectVms(ManagedObjectReference _this, ManagedObjectReference[] vms, System.AsyncCallback callback, object asyncState) {
            // Sends the same arguments in the same order as the blocking form.
            return this.BeginInvoke("UnprotectVms", new object[] {
                        _this,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndUnprotectVms(System.IAsyncResult asyncResult) {
            // Finishes the call and rethrows any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same cast as the blocking form.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void UnprotectVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms) {
            // Forwards with a null user token.
            this.UnprotectVmsAsync(_this, vms, null);
        }
        
        /// <remarks/>
        public void UnprotectVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms, object userState) {
            // The callback is created once and kept in the field.
            if ((this.UnprotectVmsOperationCompleted == null)) {
                this.UnprotectVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnprotectVmsOperationCompleted);
            }
            // The result arrives through UnprotectVmsCompleted.
            this.InvokeAsync("UnprotectVms", new object[] {
                        _this,
                        vms}, this.UnprotectVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for each finished unprotect call.
        /// </summary>
        private void OnUnprotectVmsOperationCompleted(object arg) {
            if ((this.UnprotectVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results and call status together in the event args.
                this.UnprotectVmsCompleted(this, new UnprotectVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AssociateVms(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vms")] ManagedObjectReference[] vms) {
            // The operation has no returnval attribute and a void signature, so the reply carries
            // no value and the array from Invoke is ignored. A fault still throws.
            this.Invoke("AssociateVms", new object[] {
                        _this,
                        vms});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssociateVms(ManagedObjectReference _this, ManagedObjectReference[] vms, System.AsyncCallback callback, object asyncState) {
            // Starts the request; the returned IAsyncResult is needed only to complete it.
            return this.BeginInvoke("AssociateVms", new object[] {
                        _this,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAssociateVms(System.IAsyncResult asyncResult) {
            // Called only to complete the request and rethrow any fault, since there is no value
            // to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AssociateVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms) {
            // Forwards with a null user token.
            this.AssociateVmsAsync(_this, vms, null);
        }
        
        /// <remarks/>
        public void AssociateVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms, object userState) {
            // Creates the callback on first use.
            if ((this.AssociateVmsOperationCompleted == null)) {
                this.AssociateVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssociateVmsOperationCompleted);
            }
            // Success or failure is reported only through AssociateVmsCompleted.
            this.InvokeAsync("AssociateVms", new object[] {
                        _this,
                        vms}, this.AssociateVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of a call that returns nothing.
        /// </summary>
        private void OnAssociateVmsOperationCompleted(object arg) {
            // Without a subscriber, even a failed association goes unnoticed by the caller.
            if ((this.AssociateVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operations have no results to wrap, so the plain AsyncCompletedEventArgs
                // carries only Error, Cancelled and userState.
                this.AssociateVmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnassociateVms(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vms")] ManagedObjectReference[] vms) {
            // Mirrors AssociateVms with the opposite operation name. It returns nothing, and
            // faults throw here.
            this.Invoke("UnassociateVms", new object[] {
                        _this,
                        vms});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUnassociateVms(ManagedObjectReference _this, ManagedObjectReference[] vms, System.AsyncCallback callback, object asyncState) {
            // Sends the same arguments as the blocking form.
            return this.BeginInvoke("UnassociateVms", new object[] {
                        _this,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUnassociateVms(System.IAsyncResult asyncResult) {
            // Completes the call so that any fault is rethrown.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UnassociateVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms) {
            // Forwards with a null user token.
            this.UnassociateVmsAsync(_this, vms, null);
        }
        
        /// <remarks/>
        public void UnassociateVmsAsync(ManagedObjectReference _this, ManagedObjectReference[] vms, object userState) {
            // Creates the callback on first use.
            if ((this.UnassociateVmsOperationCompleted == null)) {
                this.UnassociateVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnassociateVmsOperationCompleted);
            }
            // The outcome is delivered through UnassociateVmsCompleted.
            this.InvokeAsync("UnassociateVms", new object[] {
                        _this,
                        vms}, this.UnassociateVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of a call that returns nothing.
        /// </summary>
        private void OnUnassociateVmsOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped.
            if ((this.UnassociateVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain event args because no result exists.
                this.UnassociateVmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool CheckConfigured(ManagedObjectReference _this) {
            // The returnval element is deserialized as a boxed bool.
            object[] results = this.Invoke("CheckConfigured", new object[] {
                        _this});
            // Unboxing requires slot 0 to hold a bool. A null slot would throw
            // NullReferenceException rather than yield false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckConfigured(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the check without blocking.
            return this.BeginInvoke("CheckConfigured", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCheckConfigured(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request begun by BeginCheckConfigured.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same unboxing rule as the blocking form.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckConfiguredAsync(ManagedObjectReference _this) {
            // Forwards with a null user token.
            this.CheckConfiguredAsync(_this, null);
        }
        
        /// <remarks/>
        public void CheckConfiguredAsync(ManagedObjectReference _this, object userState) {
            // Creates the callback on first use.
            if ((this.CheckConfiguredOperationCompleted == null)) {
                this.CheckConfiguredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckConfiguredOperationCompleted);
            }
            // The flag arrives later through CheckConfiguredCompleted.
            this.InvokeAsync("CheckConfigured", new object[] {
                        _this}, this.CheckConfiguredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for each finished check.
        /// </summary>
        private void OnCheckConfiguredOperationCompleted(object arg) {
            if ((this.CheckConfiguredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so that the boolean stays in slot 0.
                this.CheckConfiguredCompleted(this, new CheckConfiguredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListChildProtectionGroupFolders(ManagedObjectReference _this) {
            // Sends only _this and returns child folder references.
            object[] results = this.Invoke("ListChildProtectionGroupFolders", new object[] {
                        _this});
            // Slot 0 holds the reference array.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListChildProtectionGroupFolders(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the folder listing without blocking.
            return this.BeginInvoke("ListChildProtectionGroupFolders", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListChildProtectionGroupFolders(System.IAsyncResult asyncResult) {
            // Finishes the call and rethrows any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same cast as the blocking form.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListChildProtectionGroupFoldersAsync(ManagedObjectReference _this) {
            // Forwards with a null user token.
            this.ListChildProtectionGroupFoldersAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListChildProtectionGroupFoldersAsync(ManagedObjectReference _this, object userState) {
            // Creates the shared callback on first use.
            if ((this.ListChildProtectionGroupFoldersOperationCompleted == null)) {
                this.ListChildProtectionGroupFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListChildProtectionGroupFoldersOperationCompleted);
            }
            // The folders arrive through ListChildProtectionGroupFoldersCompleted.
            this.InvokeAsync("ListChildProtectionGroupFolders", new object[] {
                        _this}, this.ListChildProtectionGroupFoldersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into the folder-specific event.
        /// </summary>
        private void OnListChildProtectionGroupFoldersOperationCompleted(object arg) {
            if ((this.ListChildProtectionGroupFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results and call status through unchanged.
                this.ListChildProtectionGroupFoldersCompleted(this, new ListChildProtectionGroupFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListChildProtectionGroups(ManagedObjectReference _this) {
            // Lists child protection groups as plain object references, using the same request
            // shape as the folder listing.
            object[] results = this.Invoke("ListChildProtectionGroups", new object[] {
                        _this});
            // Slot 0 holds the returnval array.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListChildProtectionGroups(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the group listing without blocking.
            return this.BeginInvoke("ListChildProtectionGroups", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListChildProtectionGroups(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request begun by BeginListChildProtectionGroups.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same cast as the blocking form.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListChildProtectionGroupsAsync(ManagedObjectReference _this) {
            // Delegates to the two-argument overload with a null userState, like the other
            // single-argument event-based forms.
            this.ListChildProtectionGroupsAsync(_this, null);
        }
    }
}
