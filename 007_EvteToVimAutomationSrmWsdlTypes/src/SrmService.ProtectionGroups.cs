/*
 * Exposes a set of remote SOAP operations as client methods, with four entry points per operation
 * that share one remote operation name: a blocking call, a Begin/End pair, and an event-based
 * Async call with two overloads. Every entry point packs its arguments into an object array in
 * declaration order and passes it, with the operation name, to the inherited SOAP invocation
 * methods, which build the request from the attributes on the blocking method of that name. The
 * blocking and End methods cast the first element of the returned array to the declared result
 * type. The Async path creates one SendOrPostCallback per operation on first use and caches it in
 * a field. That callback raises the operation's Completed event with the results, error,
 * cancellation flag and user state, or does nothing when no handler is attached.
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
        public ManagedObjectReference[] ListReplicatedDatastores(ManagedObjectReference _this) {
            // Invoke finds the attributed method by the string given here, so the string must stay
            // equal to the C# method name. Under wrapped style with no RequestElementName, the
            // request body element is also this name, so renaming the method changes what is sent.
            // A SOAP fault returned by the server surfaces as an exception from this call, not as
            // a returned value.
            object[] results = this.Invoke("ListReplicatedDatastores", new object[] {
                        _this});
            // The wrapped reply carries a single returnval element, so index 0 is the only result.
            // Casting a null entry yields null, so callers that iterate the array should allow for
            // that.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListReplicatedDatastores(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the same request without blocking. The returned IAsyncResult must
            // later be handed to EndListReplicatedDatastores. The callback may be null, and it
            // runs once the exchange finishes, with asyncState available through the result.
            return this.BeginInvoke("ListReplicatedDatastores", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListReplicatedDatastores(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the exchange has not finished yet. It also rethrows any failure
            // from the call, so errors from a Begin call appear here and not at the Begin site.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking path, because both read the reply shape declared by the
            // attributed ListReplicatedDatastores method.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListReplicatedDatastoresAsync(ManagedObjectReference _this) {
            // Forwards a null user state, which leaves the completion handler nothing to tell this
            // call apart from others started the same way.
            this.ListReplicatedDatastoresAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListReplicatedDatastoresAsync(ManagedObjectReference _this, object userState) {
            // The delegate is built only on the first event-based call and kept in a field, so
            // later calls reuse that one instance.
            if ((this.ListReplicatedDatastoresOperationCompleted == null)) {
                // This delegate is the only link between the protocol's completion and the private
                // handler below, which raises the public ListReplicatedDatastoresCompleted event.
                this.ListReplicatedDatastoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListReplicatedDatastoresOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply arrives, the cached callback is posted
            // through the synchronization context captured at this call, so a call made on a UI
            // thread completes on that thread.
            this.InvokeAsync("ListReplicatedDatastores", new object[] {
                        _this}, this.ListReplicatedDatastoresOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the protocol posts. It converts them into the
        /// operation-specific event arguments.
        /// </summary>
        private void OnListReplicatedDatastoresOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any error. An event-based
            // call whose failure matters needs a handler attached before the call is started.
            if ((this.ListReplicatedDatastoresCompleted != null)) {
                // The argument is the object the protocol passed to the cached callback, so this
                // cast matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, and this client
                // instance is the sender the handler sees.
                this.ListReplicatedDatastoresCompleted(this, new ListReplicatedDatastoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListUnassignedReplicatedDatastores(ManagedObjectReference _this) {
            // All operations here share the SOAPAction urn:srm0/5.0. On the wire, the request
            // element taken from this operation name is what sets this call apart from
            // ListReplicatedDatastores.
            object[] results = this.Invoke("ListUnassignedReplicatedDatastores", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListUnassignedReplicatedDatastores(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The Begin and blocking forms pass the same operation name. Serialization for this
            // request is therefore read from the attributed ListUnassignedReplicatedDatastores
            // method, not from this method's own signature.
            return this.BeginInvoke("ListUnassignedReplicatedDatastores", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListUnassignedReplicatedDatastores(System.IAsyncResult asyncResult) {
            // The result must be the IAsyncResult returned by
            // BeginListUnassignedReplicatedDatastores. Any fault raised by that exchange is thrown
            // from here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListUnassignedReplicatedDatastoresAsync(ManagedObjectReference _this) {
            // Delegates to the overload below with null as user state.
            this.ListUnassignedReplicatedDatastoresAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListUnassignedReplicatedDatastoresAsync(ManagedObjectReference _this, object userState) {
            // Each operation keeps its own cached callback field, so completions of different
            // operations never share a handler.
            if ((this.ListUnassignedReplicatedDatastoresOperationCompleted == null)) {
                this.ListUnassignedReplicatedDatastoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListUnassignedReplicatedDatastoresOperationCompleted);
            }
            this.InvokeAsync("ListUnassignedReplicatedDatastores", new object[] {
                        _this}, this.ListUnassignedReplicatedDatastoresOperationCompleted, userState);
        }
        
        private void OnListUnassignedReplicatedDatastoresOperationCompleted(object arg) {
            if ((this.ListUnassignedReplicatedDatastoresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives this client as sender. It runs on whatever context the
                // protocol posted the completion to.
                this.ListUnassignedReplicatedDatastoresCompleted(this, new ListUnassignedReplicatedDatastoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ProtectionListProtectedDatastores(ManagedObjectReference _this) {
            // The single argument is written as an element named _this, since wrapped literal
            // style takes element names from parameter names. Renaming the parameter would
            // therefore change the request.
            object[] results = this.Invoke("ProtectionListProtectedDatastores", new object[] {
                        _this});
            // Returns the deserialized array from the reply's only element.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionListProtectedDatastores(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProtectionListProtectedDatastores", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndProtectionListProtectedDatastores(System.IAsyncResult asyncResult) {
            // This must receive the result of BeginProtectionListProtectedDatastores. Calling it
            // blocks until that exchange completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionListProtectedDatastoresAsync(ManagedObjectReference _this) {
            this.ProtectionListProtectedDatastoresAsync(_this, null);
        }
        
        /// <remarks/>
        public void ProtectionListProtectedDatastoresAsync(ManagedObjectReference _this, object userState) {
            // As in the other operations, the callback is created once, on the first event-based
            // call.
            if ((this.ProtectionListProtectedDatastoresOperationCompleted == null)) {
                this.ProtectionListProtectedDatastoresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionListProtectedDatastoresOperationCompleted);
            }
            this.InvokeAsync("ProtectionListProtectedDatastores", new object[] {
                        _this}, this.ProtectionListProtectedDatastoresOperationCompleted, userState);
        }
        
        private void OnProtectionListProtectedDatastoresOperationCompleted(object arg) {
            // The event is read once for each completion. A handler attached after the reply has
            // been delivered does not receive this call's result.
            if ((this.ProtectionListProtectedDatastoresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProtectionListProtectedDatastoresCompleted(this, new ProtectionListProtectedDatastoresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListProtectionGroups(ManagedObjectReference _this) {
            // Takes only the target reference. Its result is an array of references, not group
            // detail objects.
            object[] results = this.Invoke("ListProtectionGroups", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListProtectionGroups(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListProtectionGroups", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListProtectionGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast mirrors the return type declared on ListProtectionGroups, which drives how
            // the reply is deserialized.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListProtectionGroupsAsync(ManagedObjectReference _this) {
            // Null user state again, so concurrent calls started through this overload carry no
            // distinguishing token to their handler.
            this.ListProtectionGroupsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListProtectionGroupsAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListProtectionGroupsOperationCompleted == null)) {
                this.ListProtectionGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListProtectionGroupsOperationCompleted);
            }
            // Sends the request without blocking. The result arrives only through
            // ListProtectionGroupsCompleted.
            this.InvokeAsync("ListProtectionGroups", new object[] {
                        _this}, this.ListProtectionGroupsOperationCompleted, userState);
        }
        
        private void OnListProtectionGroupsOperationCompleted(object arg) {
            if ((this.ListProtectionGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the protocol's completion data in ListProtectionGroupsCompletedEventArgs
                // before raising the event.
                this.ListProtectionGroupsCompleted(this, new ListProtectionGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionInventoryMappingInfo ListInventoryMappings(ManagedObjectReference _this) {
            // Unlike the list operations above, the reply here is one
            // SrmProtectionInventoryMappingInfo object rather than an array. It is deserialized
            // from the returnval element.
            object[] results = this.Invoke("ListInventoryMappings", new object[] {
                        _this});
            return ((SrmProtectionInventoryMappingInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListInventoryMappings(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same request as ListInventoryMappings. Only the target reference is sent.
            return this.BeginInvoke("ListInventoryMappings", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionInventoryMappingInfo EndListInventoryMappings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast has to match the return type on the blocking ListInventoryMappings method,
            // since that signature shapes deserialization for the Begin path as well.
            return ((SrmProtectionInventoryMappingInfo)(results[0]));
        }
        
        /// <remarks/>
        public void ListInventoryMappingsAsync(ManagedObjectReference _this) {
            this.ListInventoryMappingsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListInventoryMappingsAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListInventoryMappingsOperationCompleted == null)) {
                // The delegate cached here points at OnListInventoryMappingsOperationCompleted and
                // is reused for every later call.
                this.ListInventoryMappingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListInventoryMappingsOperationCompleted);
            }
            this.InvokeAsync("ListInventoryMappings", new object[] {
                        _this}, this.ListInventoryMappingsOperationCompleted, userState);
        }
        
        private void OnListInventoryMappingsOperationCompleted(object arg) {
            if ((this.ListInventoryMappingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ListInventoryMappingsCompleted. The mapping object is carried inside the
                // results passed to the event arguments.
                this.ListInventoryMappingsCompleted(this, new ListInventoryMappingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListUnassignedReplicatedVms(ManagedObjectReference _this, string replicationType) {
            // replicationType is sent as a second element after _this. It is forwarded without any
            // check here, so any value the caller gives, including null, goes straight to the
            // serializer.
            object[] results = this.Invoke("ListUnassignedReplicatedVms", new object[] {
                        _this,
                        replicationType});
            // The unassigned VMs come back as an array of references in the single result slot.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListUnassignedReplicatedVms(ManagedObjectReference _this, string replicationType, System.AsyncCallback callback, object asyncState) {
            // The Begin form puts replicationType before the callback and state arguments. The
            // object array must still list values in the blocking method's parameter order.
            return this.BeginInvoke("ListUnassignedReplicatedVms", new object[] {
                        _this,
                        replicationType}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListUnassignedReplicatedVms(System.IAsyncResult asyncResult) {
            // This must receive the result of BeginListUnassignedReplicatedVms, and it rethrows
            // any fault from that exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListUnassignedReplicatedVmsAsync(ManagedObjectReference _this, string replicationType) {
            // Keeps replicationType and adds a null user state before forwarding.
            this.ListUnassignedReplicatedVmsAsync(_this, replicationType, null);
        }
        
        /// <remarks/>
        public void ListUnassignedReplicatedVmsAsync(ManagedObjectReference _this, string replicationType, object userState) {
            if ((this.ListUnassignedReplicatedVmsOperationCompleted == null)) {
                this.ListUnassignedReplicatedVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListUnassignedReplicatedVmsOperationCompleted);
            }
            // The two values are sent in the same order as in the blocking call, so the server
            // sees an identical request whichever entry point was used.
            this.InvokeAsync("ListUnassignedReplicatedVms", new object[] {
                        _this,
                        replicationType}, this.ListUnassignedReplicatedVmsOperationCompleted, userState);
        }
        
        private void OnListUnassignedReplicatedVmsOperationCompleted(object arg) {
            if ((this.ListUnassignedReplicatedVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the array result and any error through
                // ListUnassignedReplicatedVmsCompletedEventArgs.
                this.ListUnassignedReplicatedVmsCompleted(this, new ListUnassignedReplicatedVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ProtectionListProtectedVms(ManagedObjectReference _this) {
            // A single-argument request like the datastore list calls, but under its own operation
            // name.
            object[] results = this.Invoke("ProtectionListProtectedVms", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionListProtectedVms(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of ProtectionListProtectedVms. The state object comes back on the
            // IAsyncResult.
            return this.BeginInvoke("ProtectionListProtectedVms", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndProtectionListProtectedVms(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the first result slot to the reference array declared by the blocking method.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionListProtectedVmsAsync(ManagedObjectReference _this) {
            // Forwards with null as user state.
            this.ProtectionListProtectedVmsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ProtectionListProtectedVmsAsync(ManagedObjectReference _this, object userState) {
            if ((this.ProtectionListProtectedVmsOperationCompleted == null)) {
                this.ProtectionListProtectedVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionListProtectedVmsOperationCompleted);
            }
            // Completion is reported only through ProtectionListProtectedVmsCompleted.
            this.InvokeAsync("ProtectionListProtectedVms", new object[] {
                        _this}, this.ProtectionListProtectedVmsOperationCompleted, userState);
        }
        
        private void OnProtectionListProtectedVmsOperationCompleted(object arg) {
            if ((this.ProtectionListProtectedVmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the protocol's results on unchanged inside
                // ProtectionListProtectedVmsCompletedEventArgs.
                this.ProtectionListProtectedVmsCompleted(this, new ProtectionListProtectedVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateAbrProtectionGroup(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, [System.Xml.Serialization.XmlElementAttribute("datastores")] ManagedObjectReference[] datastores) {
            // The five values must appear in the same order as the method's parameters. Because
            // datastores carries an XmlElement attribute, each reference is written as its own
            // repeated datastores element, with no wrapping array element.
            object[] results = this.Invoke("CreateAbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        datastores});
            // Unlike the list calls, the reply is a single reference rather than an array.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAbrProtectionGroup(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] datastores, System.AsyncCallback callback, object asyncState) {
            // This method's datastores parameter has no attribute of its own. The repeated-element
            // layout still applies, because serialization follows the attributed
            // CreateAbrProtectionGroup method found by the same name.
            return this.BeginInvoke("CreateAbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        datastores}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateAbrProtectionGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns the single reference from the first result slot, or rethrows the exchange's
            // fault.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void CreateAbrProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] datastores) {
            // Forwards all four arguments with a null user state.
            this.CreateAbrProtectionGroupAsync(_this, location, name, description, datastores, null);
        }
        
        /// <remarks/>
        public void CreateAbrProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] datastores, object userState) {
            if ((this.CreateAbrProtectionGroupOperationCompleted == null)) {
                this.CreateAbrProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAbrProtectionGroupOperationCompleted);
            }
            // The array order here must match the blocking method's parameters exactly. A swapped
            // name and description would be sent swapped, since they are not checked here.
            this.InvokeAsync("CreateAbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        datastores}, this.CreateAbrProtectionGroupOperationCompleted, userState);
        }
        
        private void OnCreateAbrProtectionGroupOperationCompleted(object arg) {
            if ((this.CreateAbrProtectionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CreateAbrProtectionGroupCompleted with the protocol's results, error,
                // cancel flag and state.
                this.CreateAbrProtectionGroupCompleted(this, new CreateAbrProtectionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateHbrProtectionGroup(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, [System.Xml.Serialization.XmlElementAttribute("vms")] ManagedObjectReference[] vms) {
            // Same layout as CreateAbrProtectionGroup, except that the last argument is vms. Its
            // XmlElement attribute makes each VM reference a separate vms element.
            object[] results = this.Invoke("CreateHbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        vms});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateHbrProtectionGroup(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] vms, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form. It relies on the attributed CreateHbrProtectionGroup method for
            // how vms is serialized.
            return this.BeginInvoke("CreateHbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        vms}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateHbrProtectionGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the reply to one reference, matching the blocking method's return type.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void CreateHbrProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] vms) {
            // Adds a null user state and forwards all arguments.
            this.CreateHbrProtectionGroupAsync(_this, location, name, description, vms, null);
        }
        
        /// <remarks/>
        public void CreateHbrProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference location, string name, string description, ManagedObjectReference[] vms, object userState) {
            if ((this.CreateHbrProtectionGroupOperationCompleted == null)) {
                this.CreateHbrProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateHbrProtectionGroupOperationCompleted);
            }
            // Sends the five values in parameter order without blocking the caller.
            this.InvokeAsync("CreateHbrProtectionGroup", new object[] {
                        _this,
                        location,
                        name,
                        description,
                        vms}, this.CreateHbrProtectionGroupOperationCompleted, userState);
        }
        
        private void OnCreateHbrProtectionGroupOperationCompleted(object arg) {
            if ((this.CreateHbrProtectionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in CreateHbrProtectionGroupCompletedEventArgs before
                // raising the event.
                this.CreateHbrProtectionGroupCompleted(this, new CreateHbrProtectionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RemoveProtectionGroup(ManagedObjectReference _this, ManagedObjectReference group) {
            // group is sent as a second element after _this. Neither reference is checked before
            // the request is built.
            object[] results = this.Invoke("RemoveProtectionGroup", new object[] {
                        _this,
                        group});
            // The reply is one reference taken from the single result slot.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveProtectionGroup(ManagedObjectReference _this, ManagedObjectReference group, System.AsyncCallback callback, object asyncState) {
            // Begin form of RemoveProtectionGroup. It carries the same two references in the same
            // order.
            return this.BeginInvoke("RemoveProtectionGroup", new object[] {
                        _this,
                        group}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRemoveProtectionGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Rethrows any fault from the exchange. Otherwise it returns the reference the server
            // sent back.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference group) {
            // Forwards both references with a null user state.
            this.RemoveProtectionGroupAsync(_this, group, null);
        }
        
        /// <remarks/>
        public void RemoveProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference group, object userState) {
            if ((this.RemoveProtectionGroupOperationCompleted == null)) {
                this.RemoveProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveProtectionGroupOperationCompleted);
            }
            // Sends both references in the blocking method's parameter order, without waiting for
            // the reply.
            this.InvokeAsync("RemoveProtectionGroup", new object[] {
                        _this,
                        group}, this.RemoveProtectionGroupOperationCompleted, userState);
        }
        
        private void OnRemoveProtectionGroupOperationCompleted(object arg) {
            if ((this.RemoveProtectionGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises RemoveProtectionGroupCompleted. Without a handler, the outcome of the
                // removal request is never seen.
                this.RemoveProtectionGroupCompleted(this, new RemoveProtectionGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupInfo GetInfo(ManagedObjectReference _this) {
            // The request element is named GetInfo, taken from this method name. Renaming the
            // method to something more specific would change the operation the server is asked
            // for.
            object[] results = this.Invoke("GetInfo", new object[] {
                        _this});
            // The reply is deserialized as a single SrmProtectionGroupInfo object.
            return ((SrmProtectionGroupInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of GetInfo, with the same single target reference.
            return this.BeginInvoke("GetInfo", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupInfo EndGetInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the result to SrmProtectionGroupInfo, the type declared on the blocking
            // GetInfo method.
            return ((SrmProtectionGroupInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetInfoAsync(ManagedObjectReference _this) {
            // Forwards with null as user state.
            this.GetInfoAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetInfoAsync(ManagedObjectReference _this, object userState) {
            if ((this.GetInfoOperationCompleted == null)) {
                this.GetInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInfoOperationCompleted);
            }
            // Completion is delivered only through GetInfoCompleted, on the context captured here.
            this.InvokeAsync("GetInfo", new object[] {
                        _this}, this.GetInfoOperationCompleted, userState);
        }
        
        private void OnGetInfoOperationCompleted(object arg) {
            if ((this.GetInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds GetInfoCompletedEventArgs from the protocol's completion data and raises
                // the event.
                this.GetInfoCompleted(this, new GetInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmProtectionGroupPeer GetPeer(ManagedObjectReference _this) {
            // Also has a short generic name, so the same naming rule applies as for GetInfo. The
            // result is a single SrmProtectionGroupPeer object.
            object[] results = this.Invoke("GetPeer", new object[] {
                        _this});
            return ((SrmProtectionGroupPeer)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPeer(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts GetPeer without blocking. The callback and state are handled by the base
            // protocol.
            return this.BeginInvoke("GetPeer", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmProtectionGroupPeer EndGetPeer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // This must be given the IAsyncResult returned by BeginGetPeer.
            return ((SrmProtectionGroupPeer)(results[0]));
        }
        
        /// <remarks/>
        public void GetPeerAsync(ManagedObjectReference _this) {
            // Delegates with a null user state.
            this.GetPeerAsync(_this, null);
        }
        
        /// <remarks/>
        public void GetPeerAsync(ManagedObjectReference _this, object userState) {
            if ((this.GetPeerOperationCompleted == null)) {
                this.GetPeerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPeerOperationCompleted);
            }
            // Returns at once. The peer object is delivered later through GetPeerCompleted.
            this.InvokeAsync("GetPeer", new object[] {
                        _this}, this.GetPeerOperationCompleted, userState);
        }
        
        private void OnGetPeerOperationCompleted(object arg) {
            if ((this.GetPeerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetPeerCompleted with the results passed through unchanged.
                this.GetPeerCompleted(this, new GetPeerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ProtectionGroupGetParentFolder(ManagedObjectReference _this) {
            // Takes the target reference and returns one reference from the reply's single
            // element.
            object[] results = this.Invoke("ProtectionGroupGetParentFolder", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginProtectionGroupGetParentFolder(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin form of ProtectionGroupGetParentFolder, with the same operation name and
            // argument.
            return this.BeginInvoke("ProtectionGroupGetParentFolder", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndProtectionGroupGetParentFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Rethrows any fault from the exchange. Otherwise it casts the reply to a single
            // reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void ProtectionGroupGetParentFolderAsync(ManagedObjectReference _this) {
            // Forwards with a null user state to the overload below.
            this.ProtectionGroupGetParentFolderAsync(_this, null);
        }
        
        /// <remarks/>
        public void ProtectionGroupGetParentFolderAsync(ManagedObjectReference _this, object userState) {
            if ((this.ProtectionGroupGetParentFolderOperationCompleted == null)) {
                this.ProtectionGroupGetParentFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProtectionGroupGetParentFolderOperationCompleted);
            }
            // Sends the request and returns at once. The completion is posted to the captured
            // context.
            this.InvokeAsync("ProtectionGroupGetParentFolder", new object[] {
                        _this}, this.ProtectionGroupGetParentFolderOperationCompleted, userState);
        }
        
        private void OnProtectionGroupGetParentFolderOperationCompleted(object arg) {
            if ((this.ProtectionGroupGetParentFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ProtectionGroupGetParentFolderCompleted with this client as sender and
                // the protocol's results unchanged.
                this.ProtectionGroupGetParentFolderCompleted(this, new ProtectionGroupGetParentFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
