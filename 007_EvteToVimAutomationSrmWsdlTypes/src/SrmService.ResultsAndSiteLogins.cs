/*
 * Client proxy methods that send SRM SOAP operations and turn each reply into a typed value, most
 * operations offered in four shapes over one wire exchange. The blocking method packs its
 * arguments into an object array in parameter order, hands it to Invoke under the operation name
 * and casts element 0 of the returned array. BeginX and EndX split that same exchange around an
 * IAsyncResult. XAsync passes it to InvokeAsync with a cached SendOrPostCallback, and
 * OnXOperationCompleted turns the completion into the XCompletedEvent. The login operations return
 * nothing, so their paths ignore the result array and raise plain AsyncCompletedEventArgs.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SrmService : SrmServiceBase {

        /// <summary>
        /// Completion callbacks run through the SynchronizationContext captured when InvokeAsync
        /// was called, so a UI caller gets this on its own thread. With no handler the result is dropped
        /// without error.
        /// </summary>
        private void OnListChildRecoveryPlansOperationCompleted(object arg) {
            if ((this.ListChildRecoveryPlansCompletedEvent != null)) {
                // arg is typed object because SendOrPostCallback takes object; it is the
                // InvokeCompletedEventArgs that InvokeAsync produced for the call, so the cast
                // matches what that path delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args
                // unchanged; a handler should check Error and Cancelled before it relies on the
                // returned value.
                this.ListChildRecoveryPlansCompletedEvent(this, new ListChildRecoveryPlansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Every operation below carries this same binding: action urn:srm0/5.0, request and
        /// response wrapped in an element named after the operation in namespace urn:srm0, literal
        /// XML. With Wrapped style, parameter names become child element names, so renaming a
        /// parameter such as _this changes the message sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GetRecoveryPlan(ManagedObjectReference _this, string name) {
            // Invoke pairs array elements with this method's parameters by position, so the order
            // must follow the parameter list. For example, GetRecoveryPlan(mor, "Plan1") sends
            // {mor, "Plan1"}. name goes out as given, null included, with no check on the client.
            object[] results = this.Invoke("GetRecoveryPlan", new object[] {
                        _this,
                        name});
            // Element 0 holds the value read from the returnval element; a reference cast lets a
            // null element through, so the method then returns null rather than throwing.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <summary>
        /// Starts the same exchange without blocking. callback and asyncState go to BeginInvoke
        /// untouched, and the returned IAsyncResult is the only handle for collecting the reply.
        /// </summary>
        public System.IAsyncResult BeginGetRecoveryPlan(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecoveryPlan", new object[] {
                        _this,
                        name}, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult from BeginGetRecoveryPlan; EndInvoke waits for the reply
        /// and rethrows any fault, so errors from the Begin call surface here.
        /// </summary>
        public ManagedObjectReference EndGetRecoveryPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so completion handlers cannot use UserState to tell overlapping
        /// GetRecoveryPlan calls apart.
        /// </summary>
        public void GetRecoveryPlanAsync(ManagedObjectReference _this, string name) {
            this.GetRecoveryPlanAsync(_this, name, null);
        }

        public void GetRecoveryPlanAsync(ManagedObjectReference _this, string name, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse it instead of allocating a new one.
            if ((this.GetRecoveryPlanOperationCompleted == null)) {
                this.GetRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecoveryPlanOperationCompleted);
            }
            // Returns before the reply arrives; the outcome and any server error are reported
            // through OnGetRecoveryPlanOperationCompleted, not returned from here.
            this.InvokeAsync("GetRecoveryPlan", new object[] {
                        _this,
                        name}, this.GetRecoveryPlanOperationCompleted, userState);
        }

        private void OnGetRecoveryPlanOperationCompleted(object arg) {
            // With no subscriber the finished call is dropped, and so is any error it carried, so
            // a failure goes unnoticed.
            if ((this.GetRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array travels inside the typed args, so the
                // ManagedObjectReference is only available through
                // GetRecoveryPlanCompletedEventArgs.
                this.GetRecoveryPlanCompletedEvent(this, new GetRecoveryPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same binding as the other operations; the only input is the managed object reference the
        /// request is addressed to.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public int GetResultCount(ManagedObjectReference _this) {
            // A one-element array, because _this is the sole parameter.
            object[] results = this.Invoke("GetResultCount", new object[] {
                        _this});
            // Unboxing needs element 0 to be a boxed int. If it were null, this line would throw
            // NullReferenceException rather than give 0.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Non-blocking start of GetResultCount; pair it with EndGetResultCount on the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetResultCount(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResultCount", new object[] {
                        _this}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the reply is in and unboxes it as the blocking form does, so a fault or a
        /// null element raises the same exceptions here.
        /// </summary>
        public int EndGetResultCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Null userState overload; see the three-argument form for how completion is reported.
        /// </summary>
        public void GetResultCountAsync(ManagedObjectReference _this) {
            this.GetResultCountAsync(_this, null);
        }

        public void GetResultCountAsync(ManagedObjectReference _this, object userState) {
            // Creates the GetResultCount callback on first use; later calls reuse it.
            if ((this.GetResultCountOperationCompleted == null)) {
                this.GetResultCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultCountOperationCompleted);
            }
            // The userState given here comes back unchanged as UserState in the completed event,
            // which is how a caller matches a reply to its request.
            this.InvokeAsync("GetResultCount", new object[] {
                        _this}, this.GetResultCountOperationCompleted, userState);
        }

        private void OnGetResultCountOperationCompleted(object arg) {
            // Nothing is raised, and any error is lost, when no handler is attached.
            if ((this.GetResultCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetResultCountCompletedEventArgs wraps the Results array whose element 0 is the
                // boxed count.
                this.GetResultCountCompletedEvent(this, new GetResultCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// length is sent as given. No range check happens here, so 0 or a negative value reaches
        /// the server unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmRecoveryResult[] GetRecoveryResult(ManagedObjectReference _this, int length) {
            // For length 5 the array is {_this, 5}; the int is boxed into the object array.
            object[] results = this.Invoke("GetRecoveryResult", new object[] {
                        _this,
                        length});
            // The array's size is whatever the server returned; nothing on the client trims or
            // pads it to length.
            return ((SrmRecoveryResult[])(results[0]));
        }

        /// <summary>
        /// Same arguments as the blocking form plus callback and asyncState, which are passed to
        /// BeginInvoke unchanged.
        /// </summary>
        public System.IAsyncResult BeginGetRecoveryResult(ManagedObjectReference _this, int length, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecoveryResult", new object[] {
                        _this,
                        length}, callback, asyncState);
        }

        /// <summary>
        /// Call once per BeginGetRecoveryResult with its IAsyncResult; a SOAP fault from the server
        /// is rethrown here.
        /// </summary>
        public SrmRecoveryResult[] EndGetRecoveryResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmRecoveryResult[])(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so concurrent calls look the same to the event handler.
        /// </summary>
        public void GetRecoveryResultAsync(ManagedObjectReference _this, int length) {
            this.GetRecoveryResultAsync(_this, length, null);
        }

        public void GetRecoveryResultAsync(ManagedObjectReference _this, int length, object userState) {
            // Lazily built callback, shared by every GetRecoveryResultAsync call on this instance.
            if ((this.GetRecoveryResultOperationCompleted == null)) {
                this.GetRecoveryResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecoveryResultOperationCompleted);
            }
            // length is forwarded without validation, as in the blocking form.
            this.InvokeAsync("GetRecoveryResult", new object[] {
                        _this,
                        length}, this.GetRecoveryResultOperationCompleted, userState);
        }

        /// <summary>
        /// With no handler attached, the result array is discarded.
        /// </summary>
        private void OnGetRecoveryResultOperationCompleted(object arg) {
            if ((this.GetRecoveryResultCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The SrmRecoveryResult array stays inside the Results array carried by the typed
                // args.
                this.GetRecoveryResultCompletedEvent(this, new GetRecoveryResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// key is an int chosen by the caller and sent as given; nothing here checks that it names
        /// an existing result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public int GetResultLength(ManagedObjectReference _this, int key) {
            // For key 2 the array is {_this, 2}; position matters because Invoke binds by order.
            object[] results = this.Invoke("GetResultLength", new object[] {
                        _this,
                        key});
            // Unboxes the reply as int; a null element would throw NullReferenceException here.
            return ((int)(results[0]));
        }

        /// <summary>
        /// Begins GetResultLength; EndGetResultLength with the returned handle collects the int.
        /// </summary>
        public System.IAsyncResult BeginGetResultLength(ManagedObjectReference _this, int key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetResultLength", new object[] {
                        _this,
                        key}, callback, asyncState);
        }

        /// <summary>
        /// Waits for completion and rethrows a fault, then unboxes just as the blocking method
        /// does.
        /// </summary>
        public int EndGetResultLength(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <summary>
        /// Null userState overload of GetResultLengthAsync.
        /// </summary>
        public void GetResultLengthAsync(ManagedObjectReference _this, int key) {
            this.GetResultLengthAsync(_this, key, null);
        }

        public void GetResultLengthAsync(ManagedObjectReference _this, int key, object userState) {
            // The callback field is filled once and reused by later calls.
            if ((this.GetResultLengthOperationCompleted == null)) {
                this.GetResultLengthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultLengthOperationCompleted);
            }
            // The outcome goes to OnGetResultLengthOperationCompleted; this call returns at once.
            this.InvokeAsync("GetResultLength", new object[] {
                        _this,
                        key}, this.GetResultLengthOperationCompleted, userState);
        }

        /// <summary>
        /// If no handler is subscribed, the completion is discarded.
        /// </summary>
        private void OnGetResultLengthOperationCompleted(object arg) {
            if ((this.GetResultLengthCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boxed length travels in the Results array of the typed args.
                this.GetResultLengthCompletedEvent(this, new GetResultLengthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// All three numeric parameters are ints sent as given, with no range checks on offset or
        /// maxLines.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] RetrieveStatus(ManagedObjectReference _this, int key, int offset, int maxLines) {
            // The order key, offset, maxLines is fixed. With key 3, offset 0 and maxLines 50 the
            // array is {_this, 3, 0, 50}. Swapping offset and maxLines still compiles, since both
            // are int, but sends each value in the other's element.
            object[] results = this.Invoke("RetrieveStatus", new object[] {
                        _this,
                        key,
                        offset,
                        maxLines});
            // The returned array holds as many strings as the server sent; maxLines is not
            // enforced on the client.
            return ((string[])(results[0]));
        }

        /// <summary>
        /// Same four values, in the same order, plus the callback and state for BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginRetrieveStatus(ManagedObjectReference _this, int key, int offset, int maxLines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveStatus", new object[] {
                        _this,
                        key,
                        offset,
                        maxLines}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginRetrieveStatus; a server fault is rethrown here.
        /// </summary>
        public string[] EndRetrieveStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        /// <summary>
        /// Null userState overload; overlapping RetrieveStatusAsync calls cannot be told apart by
        /// UserState.
        /// </summary>
        public void RetrieveStatusAsync(ManagedObjectReference _this, int key, int offset, int maxLines) {
            this.RetrieveStatusAsync(_this, key, offset, maxLines, null);
        }

        public void RetrieveStatusAsync(ManagedObjectReference _this, int key, int offset, int maxLines, object userState) {
            // Builds the RetrieveStatus callback once and keeps it for later calls.
            if ((this.RetrieveStatusOperationCompleted == null)) {
                this.RetrieveStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveStatusOperationCompleted);
            }
            // The argument order must match the blocking form, because the same Invoke-by-position
            // rule applies.
            this.InvokeAsync("RetrieveStatus", new object[] {
                        _this,
                        key,
                        offset,
                        maxLines}, this.RetrieveStatusOperationCompleted, userState);
        }

        /// <summary>
        /// With no handler subscribed, the reply and any error are discarded.
        /// </summary>
        private void OnRetrieveStatusOperationCompleted(object arg) {
            if ((this.RetrieveStatusCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The string array reaches handlers only through the Results carried in
                // RetrieveStatusCompletedEventArgs.
                this.RetrieveStatusCompletedEvent(this, new RetrieveStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns the server's boolean for the given object. Nothing in this client links it to
        /// GetRemoveProtectionGroupResult; any order between the two calls is up to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsRemoveProtectionGroupComplete(ManagedObjectReference _this) {
            // Only _this is sent.
            object[] results = this.Invoke("IsRemoveProtectionGroupComplete", new object[] {
                        _this});
            // Unboxes element 0 as bool; a null element would throw NullReferenceException rather
            // than give false.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Non-blocking start; repeated checks each need their own Begin/End pair.
        /// </summary>
        public System.IAsyncResult BeginIsRemoveProtectionGroupComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsRemoveProtectionGroupComplete", new object[] {
                        _this}, callback, asyncState);
        }

        /// <summary>
        /// Completes the call begun by BeginIsRemoveProtectionGroupComplete, rethrowing any fault.
        /// </summary>
        public bool EndIsRemoveProtectionGroupComplete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void IsRemoveProtectionGroupCompleteAsync(ManagedObjectReference _this) {
            this.IsRemoveProtectionGroupCompleteAsync(_this, null);
        }

        public void IsRemoveProtectionGroupCompleteAsync(ManagedObjectReference _this, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.IsRemoveProtectionGroupCompleteOperationCompleted == null)) {
                this.IsRemoveProtectionGroupCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsRemoveProtectionGroupCompleteOperationCompleted);
            }
            // The bool arrives through OnIsRemoveProtectionGroupCompleteOperationCompleted, not as
            // a return value.
            this.InvokeAsync("IsRemoveProtectionGroupComplete", new object[] {
                        _this}, this.IsRemoveProtectionGroupCompleteOperationCompleted, userState);
        }

        /// <summary>
        /// No subscriber means the boolean reply is dropped.
        /// </summary>
        private void OnIsRemoveProtectionGroupCompleteOperationCompleted(object arg) {
            if ((this.IsRemoveProtectionGroupCompleteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boxed bool rides in the Results array of the typed args.
                this.IsRemoveProtectionGroupCompleteCompletedEvent(this, new IsRemoveProtectionGroupCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns an array of TaskInfo built from the reply's returnval elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] GetRemoveProtectionGroupResult(ManagedObjectReference _this) {
            // Addressed only by _this; no other input selects the result.
            object[] results = this.Invoke("GetRemoveProtectionGroupResult", new object[] {
                        _this});
            // A reference cast, so a null element comes back as null, not an exception.
            return ((TaskInfo[])(results[0]));
        }

        /// <summary>
        /// Starts GetRemoveProtectionGroupResult without waiting.
        /// </summary>
        public System.IAsyncResult BeginGetRemoveProtectionGroupResult(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRemoveProtectionGroupResult", new object[] {
                        _this}, callback, asyncState);
        }

        /// <summary>
        /// Ends the call started by the Begin method and casts the same way as the blocking form.
        /// </summary>
        public TaskInfo[] EndGetRemoveProtectionGroupResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo[])(results[0]));
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetRemoveProtectionGroupResultAsync(ManagedObjectReference _this) {
            this.GetRemoveProtectionGroupResultAsync(_this, null);
        }

        public void GetRemoveProtectionGroupResultAsync(ManagedObjectReference _this, object userState) {
            // Creates and caches the completion callback on the first async call.
            if ((this.GetRemoveProtectionGroupResultOperationCompleted == null)) {
                this.GetRemoveProtectionGroupResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoveProtectionGroupResultOperationCompleted);
            }
            // The TaskInfo array is delivered to the completion event.
            this.InvokeAsync("GetRemoveProtectionGroupResult", new object[] {
                        _this}, this.GetRemoveProtectionGroupResultOperationCompleted, userState);
        }

        /// <summary>
        /// The reply is discarded if no handler is attached.
        /// </summary>
        private void OnGetRemoveProtectionGroupResultOperationCompleted(object arg) {
            if ((this.GetRemoveProtectionGroupResultCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The TaskInfo array stays inside the typed args' Results.
                this.GetRemoveProtectionGroupResultCompletedEvent(this, new GetRemoveProtectionGroupResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches an SrmServiceInstanceContent for the given object reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmServiceInstanceContent RetrieveContent(ManagedObjectReference _this) {
            // Single-argument request.
            object[] results = this.Invoke("RetrieveContent", new object[] {
                        _this});
            // Cast from the returnval element; a null element yields null.
            return ((SrmServiceInstanceContent)(results[0]));
        }

        /// <summary>
        /// Begins RetrieveContent; the content is read back with EndRetrieveContent.
        /// </summary>
        public System.IAsyncResult BeginRetrieveContent(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveContent", new object[] {
                        _this}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any fault from the exchange before the cast.
        /// </summary>
        public SrmServiceInstanceContent EndRetrieveContent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmServiceInstanceContent)(results[0]));
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void RetrieveContentAsync(ManagedObjectReference _this) {
            this.RetrieveContentAsync(_this, null);
        }

        public void RetrieveContentAsync(ManagedObjectReference _this, object userState) {
            // The callback delegate is created once and reused.
            if ((this.RetrieveContentOperationCompleted == null)) {
                this.RetrieveContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveContentOperationCompleted);
            }
            // Completion is reported through the RetrieveContent event.
            this.InvokeAsync("RetrieveContent", new object[] {
                        _this}, this.RetrieveContentOperationCompleted, userState);
        }

        /// <summary>
        /// With no subscriber the content is dropped.
        /// </summary>
        private void OnRetrieveContentOperationCompleted(object arg) {
            if ((this.RetrieveContentCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The content object travels in the Results array of the typed args.
                this.RetrieveContentCompletedEvent(this, new RetrieveContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns nothing, so there is no returnval attribute; success means Invoke returned
        /// without throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginLocale(ManagedObjectReference _this, string username, string password, string locale) {
            // All four strings are sent in order _this, username, password, locale. A null string
            // goes out as given, with no client check.
            this.Invoke("SrmLoginLocale", new object[] {
                        _this,
                        username,
                        password,
                        locale});
        }

        /// <summary>
        /// Non-blocking form of SrmLoginLocale with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginLocale(ManagedObjectReference _this, string username, string password, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginLocale", new object[] {
                        _this,
                        username,
                        password,
                        locale}, callback, asyncState);
        }

        /// <summary>
        /// Still needed though there is no value, because EndInvoke is where a failed login's fault
        /// is raised.
        /// </summary>
        public void EndSrmLoginLocale(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SrmLoginLocaleAsync(ManagedObjectReference _this, string username, string password, string locale) {
            this.SrmLoginLocaleAsync(_this, username, password, locale, null);
        }

        public void SrmLoginLocaleAsync(ManagedObjectReference _this, string username, string password, string locale, object userState) {
            // Builds the login callback on first use.
            if ((this.SrmLoginLocaleOperationCompleted == null)) {
                this.SrmLoginLocaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginLocaleOperationCompleted);
            }
            // Returns at once; success or failure is known only when the completed event fires.
            this.InvokeAsync("SrmLoginLocale", new object[] {
                        _this,
                        username,
                        password,
                        locale}, this.SrmLoginLocaleOperationCompleted, userState);
        }

        /// <summary>
        /// With no handler, a login failure reported here goes unseen.
        /// </summary>
        private void OnSrmLoginLocaleOperationCompleted(object arg) {
            if ((this.SrmLoginLocaleCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because the operation has no result to
                // carry; only Error, Cancelled and UserState are passed on.
                this.SrmLoginLocaleCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Token-based login. It returns nothing, so completion without an exception is the only
        /// success signal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginByTokenLocale(ManagedObjectReference _this, string samlToken, string locale) {
            // samlToken precedes locale; both are strings, so swapping them would compile but send
            // each in the wrong element.
            this.Invoke("SrmLoginByTokenLocale", new object[] {
                        _this,
                        samlToken,
                        locale});
        }

        /// <summary>
        /// Begin form with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginByTokenLocale(ManagedObjectReference _this, string samlToken, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginByTokenLocale", new object[] {
                        _this,
                        samlToken,
                        locale}, callback, asyncState);
        }

        /// <summary>
        /// Call it to learn whether the token login failed; the fault is rethrown here.
        /// </summary>
        public void EndSrmLoginByTokenLocale(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SrmLoginByTokenLocaleAsync(ManagedObjectReference _this, string samlToken, string locale) {
            this.SrmLoginByTokenLocaleAsync(_this, samlToken, locale, null);
        }

        public void SrmLoginByTokenLocaleAsync(ManagedObjectReference _this, string samlToken, string locale, object userState) {
            // The callback is created once for all later calls.
            if ((this.SrmLoginByTokenLocaleOperationCompleted == null)) {
                this.SrmLoginByTokenLocaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginByTokenLocaleOperationCompleted);
            }
            // The result is reported through the SrmLoginByTokenLocale event.
            this.InvokeAsync("SrmLoginByTokenLocale", new object[] {
                        _this,
                        samlToken,
                        locale}, this.SrmLoginByTokenLocaleOperationCompleted, userState);
        }

        /// <summary>
        /// Errors are lost when no handler is attached.
        /// </summary>
        private void OnSrmLoginByTokenLocaleOperationCompleted(object arg) {
            if ((this.SrmLoginByTokenLocaleCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are carried, only Error, Cancelled and UserState.
                this.SrmLoginByTokenLocaleCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes two credential pairs, one for the local site and one for the remote, plus a
        /// locale, and sends them in one request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginSites(ManagedObjectReference _this, string username, string password, string remoteUsername, string remotePassword, string locale) {
            // Six elements in fixed order. All after _this are strings, so swapping username and
            // remoteUsername compiles but puts each value in the other site's element.
            this.Invoke("SrmLoginSites", new object[] {
                        _this,
                        username,
                        password,
                        remoteUsername,
                        remotePassword,
                        locale});
        }

        /// <summary>
        /// Same six values, plus the callback and state.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginSites(ManagedObjectReference _this, string username, string password, string remoteUsername, string remotePassword, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginSites", new object[] {
                        _this,
                        username,
                        password,
                        remoteUsername,
                        remotePassword,
                        locale}, callback, asyncState);
        }

        /// <summary>
        /// EndInvoke rethrows a fault from either site's login as one exception.
        /// </summary>
        public void EndSrmLoginSites(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SrmLoginSitesAsync(ManagedObjectReference _this, string username, string password, string remoteUsername, string remotePassword, string locale) {
            this.SrmLoginSitesAsync(_this, username, password, remoteUsername, remotePassword, locale, null);
        }

        public void SrmLoginSitesAsync(ManagedObjectReference _this, string username, string password, string remoteUsername, string remotePassword, string locale, object userState) {
            // The callback is built on first use and kept.
            if ((this.SrmLoginSitesOperationCompleted == null)) {
                this.SrmLoginSitesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginSitesOperationCompleted);
            }
            // The argument order must match the blocking form exactly.
            this.InvokeAsync("SrmLoginSites", new object[] {
                        _this,
                        username,
                        password,
                        remoteUsername,
                        remotePassword,
                        locale}, this.SrmLoginSitesOperationCompleted, userState);
        }

        /// <summary>
        /// If no handler is subscribed, the outcome is discarded.
        /// </summary>
        private void OnSrmLoginSitesOperationCompleted(object arg) {
            if ((this.SrmLoginSitesCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs, because there is no return value.
                this.SrmLoginSitesCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Token variant of the two-site login: local token, remote token, then locale.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginSitesByToken(ManagedObjectReference _this, string samlToken, string remoteSamlToken, string locale) {
            // The local token comes before the remote one; both are strings, so the order is not
            // checked by the compiler.
            this.Invoke("SrmLoginSitesByToken", new object[] {
                        _this,
                        samlToken,
                        remoteSamlToken,
                        locale});
        }

        /// <summary>
        /// Begin form with the same order.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginSitesByToken(ManagedObjectReference _this, string samlToken, string remoteSamlToken, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginSitesByToken", new object[] {
                        _this,
                        samlToken,
                        remoteSamlToken,
                        locale}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any fault from the two-site token login.
        /// </summary>
        public void EndSrmLoginSitesByToken(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SrmLoginSitesByTokenAsync(ManagedObjectReference _this, string samlToken, string remoteSamlToken, string locale) {
            this.SrmLoginSitesByTokenAsync(_this, samlToken, remoteSamlToken, locale, null);
        }

        public void SrmLoginSitesByTokenAsync(ManagedObjectReference _this, string samlToken, string remoteSamlToken, string locale, object userState) {
            // The callback is created once and reused.
            if ((this.SrmLoginSitesByTokenOperationCompleted == null)) {
                this.SrmLoginSitesByTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginSitesByTokenOperationCompleted);
            }
            // The outcome is reported through the completed event.
            this.InvokeAsync("SrmLoginSitesByToken", new object[] {
                        _this,
                        samlToken,
                        remoteSamlToken,
                        locale}, this.SrmLoginSitesByTokenOperationCompleted, userState);
        }

        /// <summary>
        /// With no handler, the login result is dropped.
        /// </summary>
        private void OnSrmLoginSitesByTokenOperationCompleted(object arg) {
            if ((this.SrmLoginSitesByTokenCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded.
                this.SrmLoginSitesByTokenCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Logs in to the remote site only, with a username, password and locale sent in that
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginRemoteSite(ManagedObjectReference _this, string remoteUsername, string remotePassword, string locale) {
            // The strings go out unchanged, nulls included.
            this.Invoke("SrmLoginRemoteSite", new object[] {
                        _this,
                        remoteUsername,
                        remotePassword,
                        locale});
        }

        /// <summary>
        /// Non-blocking form with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginRemoteSite(ManagedObjectReference _this, string remoteUsername, string remotePassword, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginRemoteSite", new object[] {
                        _this,
                        remoteUsername,
                        remotePassword,
                        locale}, callback, asyncState);
        }

        /// <summary>
        /// A failed remote login surfaces here as the rethrown fault.
        /// </summary>
        public void EndSrmLoginRemoteSite(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SrmLoginRemoteSiteAsync(ManagedObjectReference _this, string remoteUsername, string remotePassword, string locale) {
            this.SrmLoginRemoteSiteAsync(_this, remoteUsername, remotePassword, locale, null);
        }

        public void SrmLoginRemoteSiteAsync(ManagedObjectReference _this, string remoteUsername, string remotePassword, string locale, object userState) {
            // Builds the callback once.
            if ((this.SrmLoginRemoteSiteOperationCompleted == null)) {
                this.SrmLoginRemoteSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginRemoteSiteOperationCompleted);
            }
            // Returns before the login completes.
            this.InvokeAsync("SrmLoginRemoteSite", new object[] {
                        _this,
                        remoteUsername,
                        remotePassword,
                        locale}, this.SrmLoginRemoteSiteOperationCompleted, userState);
        }

        /// <summary>
        /// No subscriber means the outcome is discarded.
        /// </summary>
        private void OnSrmLoginRemoteSiteOperationCompleted(object arg) {
            if ((this.SrmLoginRemoteSiteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries no Results, since the operation returns nothing.
                this.SrmLoginRemoteSiteCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Remote-site login by token; there is no return value, so only an exception signals
        /// failure.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginRemoteSiteByToken(ManagedObjectReference _this, string remoteSamlToken, string locale) {
            // remoteSamlToken precedes locale in the array, matching the parameter order that
            // Invoke binds by position.
            this.Invoke("SrmLoginRemoteSiteByToken", new object[] {
                        _this,
                        remoteSamlToken,
                        locale});
        }
    }
}
