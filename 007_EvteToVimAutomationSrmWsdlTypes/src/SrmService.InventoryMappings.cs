/*
 * Exposes inventory-mapping and discovery-task operations of a SOAP service as client methods on
 * the partial SrmService proxy. Each remote operation comes in five shapes that share one wire
 * call: a blocking method that calls the inherited Invoke and casts the first result, a Begin/End
 * pair for the IAsyncResult pattern, two Async overloads that start the call with an optional user
 * token, and a private handler that turns InvokeCompletedEventArgs into the operation's Completed
 * event. The Async overloads create one SendOrPostCallback per operation on first use and keep it
 * in an instance field, and that callback leads to the matching handler. A Begin call is finished
 * by passing its IAsyncResult to the matching End method on the same proxy, which returns the
 * result or raises the call's error.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class SrmService : SrmServiceBase {
        
        /// <summary>
        /// Completion handler for the final-status call. The arg is cast to
        /// InvokeCompletedEventArgs, so passing any other type throws InvalidCastException before
        /// the event can be raised.
        /// </summary>
        private void OnGetFinalStatusOperationCompleted(object arg) {
            // With no subscriber the completion is dropped: the results and any Error from the
            // call are never looked at, and nothing is thrown to anyone.
            if ((this.GetFinalStatusCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // The whole Results array is handed over without conversion. Picking out the
                // return value is left to GetFinalStatusCompletedEventArgs, together with Error,
                // Cancelled and the caller's UserState token.
                this.GetFinalStatusCompleted(this, new GetFinalStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped binding: the request body is one element named after the
        /// operation in the urn:srm0 namespace, with the arguments as its children. The response
        /// child named returnval is read back as the bool result. Every operation in this file
        /// carries the same action value, so the wrapper element name is what tells the calls
        /// apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsDiscoverDevicesTaskComplete(ManagedObjectReference _this) {
            // Blocks the calling thread for the whole round trip. A SOAP fault or transport error
            // comes out of Invoke as an exception rather than as a false result.
            object[] results = this.Invoke("IsDiscoverDevicesTaskComplete", new object[] {
                        _this});
            // results[0] is unboxed to bool, so a null first element throws NullReferenceException
            // here instead of reading as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same single-argument request without blocking. callback runs when the call
        /// ends, and asyncState comes back through the IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginIsDiscoverDevicesTaskComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsDiscoverDevicesTaskComplete", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult that BeginIsDiscoverDevicesTaskComplete returned on this proxy.
        /// EndInvoke waits if the call is still running, then returns the result array or raises
        /// the call's error.
        /// </summary>
        public bool EndIsDiscoverDevicesTaskComplete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as the blocking form, so a null first element fails the same way.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user token. Completed handlers then cannot tell overlapping calls of this
        /// operation apart by UserState.
        /// </summary>
        public void IsDiscoverDevicesTaskCompleteAsync(ManagedObjectReference _this) {
            this.IsDiscoverDevicesTaskCompleteAsync(_this, null);
        }
        
        public void IsDiscoverDevicesTaskCompleteAsync(ManagedObjectReference _this, object userState) {
            // The delegate is built only when the field is still null and is then reused by every
            // later call of this operation on the instance.
            if ((this.IsDiscoverDevicesTaskCompleteOperationCompleted == null)) {
                this.IsDiscoverDevicesTaskCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDiscoverDevicesTaskCompleteOperationCompleted);
            }
            // The completion is posted through the cached callback, so
            // OnIsDiscoverDevicesTaskCompleteOperationCompleted is the only place where this
            // call's outcome reaches user code.
            this.InvokeAsync("IsDiscoverDevicesTaskComplete", new object[] {
                        _this}, this.IsDiscoverDevicesTaskCompleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the bool operation. It forwards invokeArgs.Results, unlike the handlers of
        /// the void mapping operations further down, which cannot.
        /// </summary>
        private void OnIsDiscoverDevicesTaskCompleteOperationCompleted(object arg) {
            if ((this.IsDiscoverDevicesTaskCompleteCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array together with Error, Cancelled and
                // UserState. A subscriber that ignores Error may read a result from a failed call.
                this.IsDiscoverDevicesTaskCompleteCompleted(this, new IsDiscoverDevicesTaskCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here returnval maps to an array of failure records. Under literal wrapped style, each
        /// repeated returnval child is read as one element of that array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmDiscoverDevicesTaskDiscoverDevicesFailure[] GetDiscoverDevicesTaskFailures(ManagedObjectReference _this) {
            // Same blocking round trip as the other getters. Only the return type differs, and so
            // does the cast below.
            object[] results = this.Invoke("GetDiscoverDevicesTaskFailures", new object[] {
                        _this});
            // A null first element casts to a null array without error, so callers may get null as
            // well as an empty array when no failures are listed.
            return ((SrmDiscoverDevicesTaskDiscoverDevicesFailure[])(results[0]));
        }
        
        /// <summary>
        /// Starts the failures query in the background with the same one-element argument array as
        /// the blocking form.
        /// </summary>
        public System.IAsyncResult BeginGetDiscoverDevicesTaskFailures(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDiscoverDevicesTaskFailures", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginGetDiscoverDevicesTaskFailures. Passing one
        /// from another operation makes the cast below fail or gives a wrong type.
        /// </summary>
        public SrmDiscoverDevicesTaskDiscoverDevicesFailure[] EndGetDiscoverDevicesTaskFailures(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns the array reference exactly as the deserializer built it. Callers that
            // change it change the only copy this proxy hands out.
            return ((SrmDiscoverDevicesTaskDiscoverDevicesFailure[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user token to the overload that does the work.
        /// </summary>
        public void GetDiscoverDevicesTaskFailuresAsync(ManagedObjectReference _this) {
            this.GetDiscoverDevicesTaskFailuresAsync(_this, null);
        }
        
        public void GetDiscoverDevicesTaskFailuresAsync(ManagedObjectReference _this, object userState) {
            // Lazy creation as in the other Async methods. The field is checked and set without a
            // lock, so two threads starting at once may each build a delegate. Both delegates
            // point to the same handler.
            if ((this.GetDiscoverDevicesTaskFailuresOperationCompleted == null)) {
                this.GetDiscoverDevicesTaskFailuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiscoverDevicesTaskFailuresOperationCompleted);
            }
            // userState travels with the call and comes back on the Completed event. Distinct
            // tokens let one handler sort out several failures queries in flight at once.
            this.InvokeAsync("GetDiscoverDevicesTaskFailures", new object[] {
                        _this}, this.GetDiscoverDevicesTaskFailuresOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion for the failures query. With no subscriber, the array and any
        /// error are discarded.
        /// </summary>
        private void OnGetDiscoverDevicesTaskFailuresOperationCompleted(object arg) {
            if ((this.GetDiscoverDevicesTaskFailuresCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on.
                // GetDiscoverDevicesTaskFailuresCompletedEventArgs is responsible for taking the
                // first element as the failure array.
                this.GetDiscoverDevicesTaskFailuresCompleted(this, new GetDiscoverDevicesTaskFailuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument getter whose returnval is read as a string. The response element is
        /// named returnval, whatever the operation is called.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string GetName(ManagedObjectReference _this) {
            // Sends only the reference of the object whose name is asked for. No other inputs
            // reach the server.
            object[] results = this.Invoke("GetName", new object[] {
                        _this});
            // A string cast accepts null, so a response without a value gives a null name rather
            // than an exception.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Background form of GetName. The callback and state are handed straight to BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginGetName(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetName", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes a GetName call started with BeginGetName. Any server fault is
        /// thrown here, not in Begin.
        /// </summary>
        public string EndGetName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same null-tolerant string cast as the blocking form.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null-token overload of GetNameAsync.
        /// </summary>
        public void GetNameAsync(ManagedObjectReference _this) {
            this.GetNameAsync(_this, null);
        }
        
        public void GetNameAsync(ManagedObjectReference _this, object userState) {
            // One cached delegate per operation: GetName uses its own field, so completions of
            // different operations never go to the wrong handler.
            if ((this.GetNameOperationCompleted == null)) {
                this.GetNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNameOperationCompleted);
            }
            // InvokeAsync gets the cached callback and the caller's token. The name result arrives
            // only through GetNameCompleted.
            this.InvokeAsync("GetName", new object[] {
                        _this}, this.GetNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNameCompleted for a finished call. Subscribers read the name, error or
        /// cancellation from the typed args.
        /// </summary>
        private void OnGetNameOperationCompleted(object arg) {
            if ((this.GetNameCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded as they are, without
                // checking here.
                this.GetNameCompleted(this, new GetNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a ManagedObjectReference deserialized from returnval. The call sends a reference
        /// and gets one back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetParentFolder(ManagedObjectReference _this) {
            // Blocking request for the parent folder of the object in _this.
            object[] results = this.Invoke("GetParentFolder", new object[] {
                        _this});
            // A null first element casts without error, so callers get a null reference when no
            // parent folder comes back.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts the parent-folder query without blocking.
        /// </summary>
        public System.IAsyncResult BeginGetParentFolder(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetParentFolder", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetParentFolder call. Errors from the server surface here.
        /// </summary>
        public ManagedObjectReference EndGetParentFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same reference cast as the blocking form. A null result passes through.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Null-token overload of GetParentFolderAsync.
        /// </summary>
        public void GetParentFolderAsync(ManagedObjectReference _this) {
            this.GetParentFolderAsync(_this, null);
        }
        
        public void GetParentFolderAsync(ManagedObjectReference _this, object userState) {
            // The callback field for this operation is filled once and reused afterwards.
            if ((this.GetParentFolderOperationCompleted == null)) {
                this.GetParentFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetParentFolderOperationCompleted);
            }
            // Starts the request. The result is delivered only through GetParentFolderCompleted.
            this.InvokeAsync("GetParentFolder", new object[] {
                        _this}, this.GetParentFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the parent-folder query. Without a subscriber, the result is
        /// lost.
        /// </summary>
        private void OnGetParentFolderOperationCompleted(object arg) {
            if ((this.GetParentFolderCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Forwards the raw results and status to the typed
                // GetParentFolderCompletedEventArgs.
                this.GetParentFolderCompleted(this, new GetParentFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation with no return attribute: the response carries no returnval to read, so
        /// success means only that no fault came back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddFolderMapping(ManagedObjectReference _this, ManagedObjectReference primaryFolder, ManagedObjectReference secondaryFolder) {
            // The array is written in order as the children of the request element.
            // AddFolderMapping(srm, a, b) sends _this=srm, primaryFolder=a, secondaryFolder=b, so
            // swapping the two folders would map them the other way round. The result array from
            // Invoke is ignored.
            this.Invoke("AddFolderMapping", new object[] {
                        _this,
                        primaryFolder,
                        secondaryFolder});
        }
        
        /// <summary>
        /// Background form. The three arguments keep the same order as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginAddFolderMapping(ManagedObjectReference _this, ManagedObjectReference primaryFolder, ManagedObjectReference secondaryFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddFolderMapping", new object[] {
                        _this,
                        primaryFolder,
                        secondaryFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// End is still needed for a void call. It is where a server fault or transport error is
        /// thrown, and its result array is ignored.
        /// </summary>
        public void EndAddFolderMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of AddFolderMappingAsync.
        /// </summary>
        public void AddFolderMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryFolder, ManagedObjectReference secondaryFolder) {
            this.AddFolderMappingAsync(_this, primaryFolder, secondaryFolder, null);
        }
        
        public void AddFolderMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryFolder, ManagedObjectReference secondaryFolder, object userState) {
            // Caches the completion delegate for folder mappings on first use.
            if ((this.AddFolderMappingOperationCompleted == null)) {
                this.AddFolderMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFolderMappingOperationCompleted);
            }
            // Same argument order as the blocking form. Completion is reported only through
            // AddFolderMappingCompleted.
            this.InvokeAsync("AddFolderMapping", new object[] {
                        _this,
                        primaryFolder,
                        secondaryFolder}, this.AddFolderMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for a void operation.
        /// </summary>
        private void OnAddFolderMappingOperationCompleted(object arg) {
            if ((this.AddFolderMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, with no Results: subscribers can only check
                // Error, Cancelled and UserState to learn whether the mapping was added.
                this.AddFolderMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Network counterpart of the folder mapping: a primary network is paired with a secondary
        /// network on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNetworkMapping(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, ManagedObjectReference secondaryNetwork) {
            // Order _this, primaryNetwork, secondaryNetwork decides which network ends up on which
            // side of the mapping.
            this.Invoke("AddNetworkMapping", new object[] {
                        _this,
                        primaryNetwork,
                        secondaryNetwork});
        }
        
        /// <summary>
        /// Background form of AddNetworkMapping with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginAddNetworkMapping(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, ManagedObjectReference secondaryNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddNetworkMapping", new object[] {
                        _this,
                        primaryNetwork,
                        secondaryNetwork}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes an AddNetworkMapping call. A fault is thrown here, and there is no value to
        /// return.
        /// </summary>
        public void EndAddNetworkMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of AddNetworkMappingAsync.
        /// </summary>
        public void AddNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, ManagedObjectReference secondaryNetwork) {
            this.AddNetworkMappingAsync(_this, primaryNetwork, secondaryNetwork, null);
        }
        
        public void AddNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, ManagedObjectReference secondaryNetwork, object userState) {
            // Lazily creates the network-mapping completion delegate.
            if ((this.AddNetworkMappingOperationCompleted == null)) {
                this.AddNetworkMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNetworkMappingOperationCompleted);
            }
            // Starts the call. Completion is reported through AddNetworkMappingCompleted.
            this.InvokeAsync("AddNetworkMapping", new object[] {
                        _this,
                        primaryNetwork,
                        secondaryNetwork}, this.AddNetworkMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for adding a network mapping.
        /// </summary>
        private void OnAddNetworkMappingOperationCompleted(object arg) {
            if ((this.AddNetworkMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // As with other void operations, only the error, cancellation flag and token reach
                // subscribers.
                this.AddNetworkMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Resource-pool counterpart: pairs primaryPool with secondaryPool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddResourcePoolMapping(ManagedObjectReference _this, ManagedObjectReference primaryPool, ManagedObjectReference secondaryPool) {
            // Argument order decides which pool is the primary side of the mapping.
            this.Invoke("AddResourcePoolMapping", new object[] {
                        _this,
                        primaryPool,
                        secondaryPool});
        }
        
        /// <summary>
        /// Background form of AddResourcePoolMapping.
        /// </summary>
        public System.IAsyncResult BeginAddResourcePoolMapping(ManagedObjectReference _this, ManagedObjectReference primaryPool, ManagedObjectReference secondaryPool, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddResourcePoolMapping", new object[] {
                        _this,
                        primaryPool,
                        secondaryPool}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and throws any fault. There is no value to return.
        /// </summary>
        public void EndAddResourcePoolMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of AddResourcePoolMappingAsync.
        /// </summary>
        public void AddResourcePoolMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryPool, ManagedObjectReference secondaryPool) {
            this.AddResourcePoolMappingAsync(_this, primaryPool, secondaryPool, null);
        }
        
        public void AddResourcePoolMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryPool, ManagedObjectReference secondaryPool, object userState) {
            // Lazily creates the resource-pool completion delegate.
            if ((this.AddResourcePoolMappingOperationCompleted == null)) {
                this.AddResourcePoolMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddResourcePoolMappingOperationCompleted);
            }
            // Starts the call. Completion is reported through AddResourcePoolMappingCompleted.
            this.InvokeAsync("AddResourcePoolMapping", new object[] {
                        _this,
                        primaryPool,
                        secondaryPool}, this.AddResourcePoolMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for adding a resource-pool mapping.
        /// </summary>
        private void OnAddResourcePoolMappingOperationCompleted(object arg) {
            if ((this.AddResourcePoolMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.AddResourcePoolMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the three mappings above, this one is keyed on the secondary side: it pairs
        /// secondaryNetwork with destinationTestNetwork, not a primary network with a secondary
        /// one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddTestNetworkMapping(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference destinationTestNetwork) {
            // Order _this, secondaryNetwork, destinationTestNetwork. Swapping the last two would
            // make the test network the key.
            this.Invoke("AddTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork,
                        destinationTestNetwork});
        }
        
        /// <summary>
        /// Background form of AddTestNetworkMapping with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginAddTestNetworkMapping(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference destinationTestNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork,
                        destinationTestNetwork}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and throws any fault.
        /// </summary>
        public void EndAddTestNetworkMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of AddTestNetworkMappingAsync.
        /// </summary>
        public void AddTestNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference destinationTestNetwork) {
            this.AddTestNetworkMappingAsync(_this, secondaryNetwork, destinationTestNetwork, null);
        }
        
        public void AddTestNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference destinationTestNetwork, object userState) {
            // Lazily creates the test-network completion delegate.
            if ((this.AddTestNetworkMappingOperationCompleted == null)) {
                this.AddTestNetworkMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTestNetworkMappingOperationCompleted);
            }
            // Starts the call. Completion is reported through AddTestNetworkMappingCompleted.
            this.InvokeAsync("AddTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork,
                        destinationTestNetwork}, this.AddTestNetworkMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for adding a test-network mapping.
        /// </summary>
        private void OnAddTestNetworkMappingOperationCompleted(object arg) {
            if ((this.AddTestNetworkMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.AddTestNetworkMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only primaryFolder, so a folder mapping is identified by its primary side alone
        /// when it is removed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveFolderMapping(ManagedObjectReference _this, ManagedObjectReference primaryFolder) {
            // Two-element argument array: _this, then the primary folder whose mapping is removed.
            this.Invoke("RemoveFolderMapping", new object[] {
                        _this,
                        primaryFolder});
        }
        
        /// <summary>
        /// Background form of RemoveFolderMapping.
        /// </summary>
        public System.IAsyncResult BeginRemoveFolderMapping(ManagedObjectReference _this, ManagedObjectReference primaryFolder, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveFolderMapping", new object[] {
                        _this,
                        primaryFolder}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the removal and throws any fault.
        /// </summary>
        public void EndRemoveFolderMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of RemoveFolderMappingAsync.
        /// </summary>
        public void RemoveFolderMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryFolder) {
            this.RemoveFolderMappingAsync(_this, primaryFolder, null);
        }
        
        public void RemoveFolderMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryFolder, object userState) {
            // Lazily creates the folder-removal completion delegate.
            if ((this.RemoveFolderMappingOperationCompleted == null)) {
                this.RemoveFolderMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveFolderMappingOperationCompleted);
            }
            // Starts the removal. Completion is reported through RemoveFolderMappingCompleted.
            this.InvokeAsync("RemoveFolderMapping", new object[] {
                        _this,
                        primaryFolder}, this.RemoveFolderMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for removing a folder mapping.
        /// </summary>
        private void OnRemoveFolderMappingOperationCompleted(object arg) {
            if ((this.RemoveFolderMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.RemoveFolderMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a network mapping identified by its primary network alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveNetworkMapping(ManagedObjectReference _this, ManagedObjectReference primaryNetwork) {
            // Two arguments: _this and the primary network.
            this.Invoke("RemoveNetworkMapping", new object[] {
                        _this,
                        primaryNetwork});
        }
        
        /// <summary>
        /// Background form of RemoveNetworkMapping.
        /// </summary>
        public System.IAsyncResult BeginRemoveNetworkMapping(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveNetworkMapping", new object[] {
                        _this,
                        primaryNetwork}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the removal and throws any fault.
        /// </summary>
        public void EndRemoveNetworkMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of RemoveNetworkMappingAsync.
        /// </summary>
        public void RemoveNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryNetwork) {
            this.RemoveNetworkMappingAsync(_this, primaryNetwork, null);
        }
        
        public void RemoveNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryNetwork, object userState) {
            // Lazily creates the network-removal completion delegate.
            if ((this.RemoveNetworkMappingOperationCompleted == null)) {
                this.RemoveNetworkMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveNetworkMappingOperationCompleted);
            }
            // Starts the removal. Completion is reported through RemoveNetworkMappingCompleted.
            this.InvokeAsync("RemoveNetworkMapping", new object[] {
                        _this,
                        primaryNetwork}, this.RemoveNetworkMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for removing a network mapping.
        /// </summary>
        private void OnRemoveNetworkMappingOperationCompleted(object arg) {
            if ((this.RemoveNetworkMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.RemoveNetworkMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a resource-pool mapping identified by its primary pool alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveResourcePoolMapping(ManagedObjectReference _this, ManagedObjectReference primaryPool) {
            // Two arguments: _this and the primary pool.
            this.Invoke("RemoveResourcePoolMapping", new object[] {
                        _this,
                        primaryPool});
        }
        
        /// <summary>
        /// Background form of RemoveResourcePoolMapping.
        /// </summary>
        public System.IAsyncResult BeginRemoveResourcePoolMapping(ManagedObjectReference _this, ManagedObjectReference primaryPool, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveResourcePoolMapping", new object[] {
                        _this,
                        primaryPool}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the removal and throws any fault.
        /// </summary>
        public void EndRemoveResourcePoolMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of RemoveResourcePoolMappingAsync.
        /// </summary>
        public void RemoveResourcePoolMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryPool) {
            this.RemoveResourcePoolMappingAsync(_this, primaryPool, null);
        }
        
        public void RemoveResourcePoolMappingAsync(ManagedObjectReference _this, ManagedObjectReference primaryPool, object userState) {
            // Lazily creates the pool-removal completion delegate.
            if ((this.RemoveResourcePoolMappingOperationCompleted == null)) {
                this.RemoveResourcePoolMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveResourcePoolMappingOperationCompleted);
            }
            // Starts the removal. Completion is reported through
            // RemoveResourcePoolMappingCompleted.
            this.InvokeAsync("RemoveResourcePoolMapping", new object[] {
                        _this,
                        primaryPool}, this.RemoveResourcePoolMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for removing a resource-pool mapping.
        /// </summary>
        private void OnRemoveResourcePoolMappingOperationCompleted(object arg) {
            if ((this.RemoveResourcePoolMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.RemoveResourcePoolMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identifies the test-network mapping by secondaryNetwork, the same key
        /// AddTestNetworkMapping takes first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveTestNetworkMapping(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork) {
            // Two arguments: _this and the secondary network.
            this.Invoke("RemoveTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork});
        }
        
        /// <summary>
        /// Background form of RemoveTestNetworkMapping.
        /// </summary>
        public System.IAsyncResult BeginRemoveTestNetworkMapping(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the removal and throws any fault.
        /// </summary>
        public void EndRemoveTestNetworkMapping(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-token overload of RemoveTestNetworkMappingAsync.
        /// </summary>
        public void RemoveTestNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork) {
            this.RemoveTestNetworkMappingAsync(_this, secondaryNetwork, null);
        }
        
        public void RemoveTestNetworkMappingAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, object userState) {
            // Lazily creates the test-network removal completion delegate.
            if ((this.RemoveTestNetworkMappingOperationCompleted == null)) {
                this.RemoveTestNetworkMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveTestNetworkMappingOperationCompleted);
            }
            // Starts the removal. Completion is reported through
            // RemoveTestNetworkMappingCompleted.
            this.InvokeAsync("RemoveTestNetworkMapping", new object[] {
                        _this,
                        secondaryNetwork}, this.RemoveTestNetworkMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for removing a test-network mapping.
        /// </summary>
        private void OnRemoveTestNetworkMappingOperationCompleted(object arg) {
            if ((this.RemoveTestNetworkMappingCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and token are forwarded.
                this.RemoveTestNetworkMappingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument getter whose returnval is read as a ManagedObjectReference to the root
        /// folder for protection groups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetProtectionGroupRootFolder(ManagedObjectReference _this) {
            // Blocking request that sends only _this.
            object[] results = this.Invoke("GetProtectionGroupRootFolder", new object[] {
                        _this});
            // A null first element casts without error, so callers may get a null reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Background form of GetProtectionGroupRootFolder.
        /// </summary>
        public System.IAsyncResult BeginGetProtectionGroupRootFolder(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProtectionGroupRootFolder", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call started by BeginGetProtectionGroupRootFolder and throws any fault.
        /// </summary>
        public ManagedObjectReference EndGetProtectionGroupRootFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same null-tolerant reference cast as the blocking form.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Null-token overload of GetProtectionGroupRootFolderAsync.
        /// </summary>
        public void GetProtectionGroupRootFolderAsync(ManagedObjectReference _this) {
            this.GetProtectionGroupRootFolderAsync(_this, null);
        }
        
        public void GetProtectionGroupRootFolderAsync(ManagedObjectReference _this, object userState) {
            // Lazily creates the root-folder completion delegate.
            if ((this.GetProtectionGroupRootFolderOperationCompleted == null)) {
                this.GetProtectionGroupRootFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProtectionGroupRootFolderOperationCompleted);
            }
            // Starts the request. The reference arrives only through
            // GetProtectionGroupRootFolderCompleted.
            this.InvokeAsync("GetProtectionGroupRootFolder", new object[] {
                        _this}, this.GetProtectionGroupRootFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the root-folder query. Without a subscriber, the result is
        /// discarded.
        /// </summary>
        private void OnGetProtectionGroupRootFolderOperationCompleted(object arg) {
            if ((this.GetProtectionGroupRootFolderCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                // Forwards the raw Results array and status to the typed
                // GetProtectionGroupRootFolderCompletedEventArgs.
                this.GetProtectionGroupRootFolderCompleted(this, new GetProtectionGroupRootFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
