/*
 * Client-side SOAP calls on SrmService for logging in and out, reading the API version, and
 * listing, reading, starting, pausing, resuming, cancelling and answering prompts on recovery
 * plans, plus checks on a plan deletion. Each operation comes in several forms: a blocking call
 * through Invoke, a Begin/End pair around BeginInvoke and EndInvoke, and two event-based Async
 * overloads that go through InvokeAsync and raise a Completed event from a private
 * On...OperationCompleted handler. Every request sends the ManagedObjectReference _this as its
 * first argument, followed by the operation's own values in declared order. Operations that return
 * a value take it from index 0 of the object array handed back. The per-operation
 * SendOrPostCallback fields and the Completed events are state on the instance that the Async
 * forms share across calls.
 */
namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Description;
    
    
    public partial class SrmService : SrmServiceBase {
        
        /// <summary>
        /// Finishes a call started by the matching Begin method for GetNewRecoveryPlan; EndInvoke
        /// takes the asyncResult of that call and hands back the reply values, of which only the
        /// first is used.
        /// </summary>
        public ManagedObjectReference EndGetNewRecoveryPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // A cast to a reference type lets a null reply pass through as null; a value of
            // another type throws InvalidCastException.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Overload that passes a null userState, so GetNewRecoveryPlanCompleted handlers cannot
        /// tell overlapping calls apart by their state.
        /// </summary>
        public void GetNewRecoveryPlanAsync(ManagedObjectReference _this) {
            this.GetNewRecoveryPlanAsync(_this, null);
        }
        
        public void GetNewRecoveryPlanAsync(ManagedObjectReference _this, object userState) {
            // The callback delegate is built on the first Async call and kept in the field, so
            // every later call reuses it and routes completion through
            // OnGetNewRecoveryPlanOperationCompleted.
            if ((this.GetNewRecoveryPlanOperationCompleted == null)) {
                this.GetNewRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewRecoveryPlanOperationCompleted);
            }
            // InvokeAsync returns without waiting; the reply arrives later through the stored
            // callback, and userState rides along into the event arguments.
            this.InvokeAsync("GetNewRecoveryPlan", new object[] {
                        _this}, this.GetNewRecoveryPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the event-based form; arg is the InvokeCompletedEventArgs
        /// produced by the async call, whose Results, Error, Cancelled and UserState are copied
        /// into the typed event arguments.
        /// </summary>
        private void OnGetNewRecoveryPlanOperationCompleted(object arg) {
            // With no subscriber attached the reply, including any error, is dropped without
            // notice, so subscribe before calling the Async method.
            if ((this.GetNewRecoveryPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewRecoveryPlanCompleted(this, new GetNewRecoveryPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares a document/literal SOAP operation with wrapped parameters, action urn:srm0/5.0
        /// and request and response elements in namespace urn:srm0; the return attribute reads the
        /// result from an element named returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool IsDeleteRecoveryPlanComplete(ManagedObjectReference _this) {
            // Blocking call: the string names the operation and the array holds the arguments in
            // the same order as the method's parameters.
            object[] results = this.Invoke("IsDeleteRecoveryPlanComplete", new object[] {
                        _this});
            // Unboxing results[0] to bool throws NullReferenceException if the reply carries no
            // value and InvalidCastException if it is not a bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking; the returned IAsyncResult must be passed to
        /// EndIsDeleteRecoveryPlanComplete to get the answer, callback runs when the reply is
        /// ready, and asyncState is handed back through that result.
        /// </summary>
        public System.IAsyncResult BeginIsDeleteRecoveryPlanComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsDeleteRecoveryPlanComplete", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unboxing rule as the blocking form: a missing value throws instead of yielding
        /// false.
        /// </summary>
        public bool EndIsDeleteRecoveryPlanComplete(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload below.
        /// </summary>
        public void IsDeleteRecoveryPlanCompleteAsync(ManagedObjectReference _this) {
            this.IsDeleteRecoveryPlanCompleteAsync(_this, null);
        }
        
        public void IsDeleteRecoveryPlanCompleteAsync(ManagedObjectReference _this, object userState) {
            // Lazy creation of the shared callback; once set, the field is reused for every later
            // IsDeleteRecoveryPlanComplete call on this instance.
            if ((this.IsDeleteRecoveryPlanCompleteOperationCompleted == null)) {
                this.IsDeleteRecoveryPlanCompleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDeleteRecoveryPlanCompleteOperationCompleted);
            }
            // Same operation name and argument order as the blocking and Begin forms, so all three
            // forms send the same request.
            this.InvokeAsync("IsDeleteRecoveryPlanComplete", new object[] {
                        _this}, this.IsDeleteRecoveryPlanCompleteOperationCompleted, userState);
        }
        
        private void OnIsDeleteRecoveryPlanCompleteOperationCompleted(object arg) {
            // If nobody subscribed to IsDeleteRecoveryPlanCompleteCompleted, the result is
            // discarded.
            if ((this.IsDeleteRecoveryPlanCompleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event arguments receive the raw Results array; the boolean is read
                // from it there, not here.
                this.IsDeleteRecoveryPlanCompleteCompleted(this, new IsDeleteRecoveryPlanCompleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same SOAP binding as the other operations; the reply element returnval is read as a
        /// LocalizedMethodFault, so a failure description is returned as a value instead of being
        /// thrown.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public LocalizedMethodFault GetDeleteRecovryPlanFailure(ManagedObjectReference _this) {
            // Only _this is sent; no plan name is passed for this query.
            object[] results = this.Invoke("GetDeleteRecovryPlanFailure", new object[] {
                        _this});
            // A null reply passes through the cast as null, so callers should check the result
            // before reading from it.
            return ((LocalizedMethodFault)(results[0]));
        }
        
        /// <summary>
        /// Starts GetDeleteRecovryPlanFailure without blocking; pair it with
        /// EndGetDeleteRecovryPlanFailure using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetDeleteRecovryPlanFailure(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeleteRecovryPlanFailure", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the fault object from index 0 of the reply, with the same null pass-through as the
        /// blocking form.
        /// </summary>
        public LocalizedMethodFault EndGetDeleteRecovryPlanFailure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocalizedMethodFault)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of GetDeleteRecovryPlanFailureAsync.
        /// </summary>
        public void GetDeleteRecovryPlanFailureAsync(ManagedObjectReference _this) {
            this.GetDeleteRecovryPlanFailureAsync(_this, null);
        }
        
        public void GetDeleteRecovryPlanFailureAsync(ManagedObjectReference _this, object userState) {
            // The delegate is created once and then shared by all GetDeleteRecovryPlanFailureAsync
            // calls on this instance.
            if ((this.GetDeleteRecovryPlanFailureOperationCompleted == null)) {
                this.GetDeleteRecovryPlanFailureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeleteRecovryPlanFailureOperationCompleted);
            }
            this.InvokeAsync("GetDeleteRecovryPlanFailure", new object[] {
                        _this}, this.GetDeleteRecovryPlanFailureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDeleteRecovryPlanFailureCompleted with typed arguments built from the finished
        /// call's results, error, cancellation flag and user state.
        /// </summary>
        private void OnGetDeleteRecovryPlanFailureOperationCompleted(object arg) {
            if ((this.GetDeleteRecovryPlanFailureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeleteRecovryPlanFailureCompleted(this, new GetDeleteRecovryPlanFailureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No return attribute here, since SrmLogin returns nothing; success is shown only by the
        /// call finishing without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLogin(ManagedObjectReference _this, string username, string password) {
            // The array order matters: username is the second argument and password the third,
            // after _this; the returned array is ignored.
            this.Invoke("SrmLogin", new object[] {
                        _this,
                        username,
                        password});
        }
        
        /// <summary>
        /// Begin form of SrmLogin; the credentials go in the same positions as in the blocking
        /// call.
        /// </summary>
        public System.IAsyncResult BeginSrmLogin(ManagedObjectReference _this, string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLogin", new object[] {
                        _this,
                        username,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still needed to finish the call and surface any error, even though no value
        /// comes back.
        /// </summary>
        public void EndSrmLogin(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null userState overload of SrmLoginAsync.
        /// </summary>
        public void SrmLoginAsync(ManagedObjectReference _this, string username, string password) {
            this.SrmLoginAsync(_this, username, password, null);
        }
        
        public void SrmLoginAsync(ManagedObjectReference _this, string username, string password, object userState) {
            // Creates the shared SrmLogin callback on first use and reuses it afterwards.
            if ((this.SrmLoginOperationCompleted == null)) {
                this.SrmLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginOperationCompleted);
            }
            // Sends the same three arguments as SrmLogin, in the same order, without waiting for
            // the reply.
            this.InvokeAsync("SrmLogin", new object[] {
                        _this,
                        username,
                        password}, this.SrmLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operations build a plain AsyncCompletedEventArgs, which carries the error,
        /// cancellation flag and user state but no Results.
        /// </summary>
        private void OnSrmLoginOperationCompleted(object arg) {
            if ((this.SrmLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SrmLoginCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP binding for login by token; like SrmLogin it has no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLoginByToken(ManagedObjectReference _this, string samlToken) {
            // The token string is sent as the single argument after _this, passed on unchanged.
            this.Invoke("SrmLoginByToken", new object[] {
                        _this,
                        samlToken});
        }
        
        /// <summary>
        /// Begin form of SrmLoginByToken; finish it with EndSrmLoginByToken to observe any failure.
        /// </summary>
        public System.IAsyncResult BeginSrmLoginByToken(ManagedObjectReference _this, string samlToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLoginByToken", new object[] {
                        _this,
                        samlToken}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned; this call only completes the exchange and rethrows its error, if
        /// any.
        /// </summary>
        public void EndSrmLoginByToken(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SrmLoginByTokenAsync(ManagedObjectReference _this, string samlToken) {
            this.SrmLoginByTokenAsync(_this, samlToken, null);
        }
        
        /// <summary>
        /// Lazily builds the SrmLoginByToken callback, then starts the call with the token and
        /// userState.
        /// </summary>
        public void SrmLoginByTokenAsync(ManagedObjectReference _this, string samlToken, object userState) {
            if ((this.SrmLoginByTokenOperationCompleted == null)) {
                this.SrmLoginByTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLoginByTokenOperationCompleted);
            }
            this.InvokeAsync("SrmLoginByToken", new object[] {
                        _this,
                        samlToken}, this.SrmLoginByTokenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for SrmLoginByTokenAsync; with no subscriber to SrmLoginByTokenCompleted the
        /// outcome is dropped.
        /// </summary>
        private void OnSrmLoginByTokenOperationCompleted(object arg) {
            if ((this.SrmLoginByTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SrmLoginByTokenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Logout operation; takes only _this and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SrmLogout(ManagedObjectReference _this) {
            // Blocking logout; any failure surfaces as an exception from Invoke rather than a
            // return value.
            this.Invoke("SrmLogout", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Begin form of SrmLogout; pair with EndSrmLogout.
        /// </summary>
        public System.IAsyncResult BeginSrmLogout(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SrmLogout", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the logout started by BeginSrmLogout.
        /// </summary>
        public void EndSrmLogout(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SrmLogoutAsync(ManagedObjectReference _this) {
            this.SrmLogoutAsync(_this, null);
        }
        
        /// <summary>
        /// Event-based logout; the result is reported through SrmLogoutCompleted once the reply
        /// arrives.
        /// </summary>
        public void SrmLogoutAsync(ManagedObjectReference _this, object userState) {
            if ((this.SrmLogoutOperationCompleted == null)) {
                this.SrmLogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSrmLogoutOperationCompleted);
            }
            this.InvokeAsync("SrmLogout", new object[] {
                        _this}, this.SrmLogoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion as AsyncCompletedEventArgs since logout has no value to return.
        /// </summary>
        private void OnSrmLogoutOperationCompleted(object arg) {
            if ((this.SrmLogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SrmLogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the API version as a string read from the returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string GetApiVersion(ManagedObjectReference _this) {
            // Takes only _this; no session-specific values are passed.
            object[] results = this.Invoke("GetApiVersion", new object[] {
                        _this});
            // A string cast lets a missing value come back as null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetApiVersion; read the string with EndGetApiVersion.
        /// </summary>
        public System.IAsyncResult BeginGetApiVersion(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetApiVersion", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the version from index 0 of the reply array, as in the blocking form.
        /// </summary>
        public string EndGetApiVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetApiVersionAsync(ManagedObjectReference _this) {
            this.GetApiVersionAsync(_this, null);
        }
        
        /// <summary>
        /// Lazily creates the GetApiVersion callback and starts the call with the given userState.
        /// </summary>
        public void GetApiVersionAsync(ManagedObjectReference _this, object userState) {
            if ((this.GetApiVersionOperationCompleted == null)) {
                this.GetApiVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApiVersionOperationCompleted);
            }
            this.InvokeAsync("GetApiVersion", new object[] {
                        _this}, this.GetApiVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished call's Results in GetApiVersionCompletedEventArgs for subscribers of
        /// GetApiVersionCompleted.
        /// </summary>
        private void OnGetApiVersionOperationCompleted(object arg) {
            if ((this.GetApiVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApiVersionCompleted(this, new GetApiVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the recovery plan names as a string array read from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] ListRecoveryPlans(ManagedObjectReference _this) {
            // Only _this is sent; the list is not filtered on the client side.
            object[] results = this.Invoke("ListRecoveryPlans", new object[] {
                        _this});
            // The array cast passes null through, so an absent reply gives null, not an empty
            // array.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of ListRecoveryPlans; pair with EndListRecoveryPlans.
        /// </summary>
        public System.IAsyncResult BeginListRecoveryPlans(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRecoveryPlans", new object[] {
                        _this}, callback, asyncState);
        }
        
        public string[] EndListRecoveryPlans(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void ListRecoveryPlansAsync(ManagedObjectReference _this) {
            this.ListRecoveryPlansAsync(_this, null);
        }
        
        /// <summary>
        /// Event-based listing; the array reaches ListRecoveryPlansCompleted handlers through the
        /// typed event arguments.
        /// </summary>
        public void ListRecoveryPlansAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListRecoveryPlansOperationCompleted == null)) {
                this.ListRecoveryPlansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRecoveryPlansOperationCompleted);
            }
            this.InvokeAsync("ListRecoveryPlans", new object[] {
                        _this}, this.ListRecoveryPlansOperationCompleted, userState);
        }
        
        private void OnListRecoveryPlansOperationCompleted(object arg) {
            if ((this.ListRecoveryPlansCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListRecoveryPlansCompleted(this, new ListRecoveryPlansCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the settings of one plan, selected by name, as an SrmApiSettings object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmApiSettings RecoveryPlanSettings(ManagedObjectReference _this, string name) {
            // The plan name follows _this as the second argument; names returned by
            // ListRecoveryPlans are the values this parameter takes.
            object[] results = this.Invoke("RecoveryPlanSettings", new object[] {
                        _this,
                        name});
            // A null reply passes through the reference cast as null.
            return ((SrmApiSettings)(results[0]));
        }
        
        public System.IAsyncResult BeginRecoveryPlanSettings(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanSettings", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginRecoveryPlanSettings call and reads the settings from index 0.
        /// </summary>
        public SrmApiSettings EndRecoveryPlanSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmApiSettings)(results[0]));
        }
        
        public void RecoveryPlanSettingsAsync(ManagedObjectReference _this, string name) {
            this.RecoveryPlanSettingsAsync(_this, name, null);
        }
        
        /// <summary>
        /// Starts the settings query without waiting; the result arrives through
        /// RecoveryPlanSettingsCompleted.
        /// </summary>
        public void RecoveryPlanSettingsAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.RecoveryPlanSettingsOperationCompleted == null)) {
                this.RecoveryPlanSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanSettingsOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanSettings", new object[] {
                        _this,
                        name}, this.RecoveryPlanSettingsOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanSettingsOperationCompleted(object arg) {
            if ((this.RecoveryPlanSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanSettingsCompleted(this, new RecoveryPlanSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Starts the named plan in the given SrmApiRecoveryMode; the operation returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecoveryPlanStart(ManagedObjectReference _this, string name, SrmApiRecoveryMode mode) {
            // Argument order is _this, name, mode; the enum value is sent as the third argument.
            this.Invoke("RecoveryPlanStart", new object[] {
                        _this,
                        name,
                        mode});
        }
        
        /// <summary>
        /// Begin form of RecoveryPlanStart; EndRecoveryPlanStart must be called to learn whether
        /// the start request failed.
        /// </summary>
        public System.IAsyncResult BeginRecoveryPlanStart(ManagedObjectReference _this, string name, SrmApiRecoveryMode mode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanStart", new object[] {
                        _this,
                        name,
                        mode}, callback, asyncState);
        }
        
        public void EndRecoveryPlanStart(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RecoveryPlanStartAsync(ManagedObjectReference _this, string name, SrmApiRecoveryMode mode) {
            this.RecoveryPlanStartAsync(_this, name, mode, null);
        }
        
        /// <summary>
        /// Event-based start; errors are reported through RecoveryPlanStartCompleted rather than
        /// thrown to the caller.
        /// </summary>
        public void RecoveryPlanStartAsync(ManagedObjectReference _this, string name, SrmApiRecoveryMode mode, object userState) {
            if ((this.RecoveryPlanStartOperationCompleted == null)) {
                this.RecoveryPlanStartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanStartOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanStart", new object[] {
                        _this,
                        name,
                        mode}, this.RecoveryPlanStartOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanStartOperationCompleted(object arg) {
            if ((this.RecoveryPlanStartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanStartCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Pauses the named plan; same binding and argument layout as the other name-only plan
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecoveryPlanPause(ManagedObjectReference _this, string name) {
            // Sends _this and the plan name; nothing is returned.
            this.Invoke("RecoveryPlanPause", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginRecoveryPlanPause(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanPause", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndRecoveryPlanPause(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RecoveryPlanPauseAsync(ManagedObjectReference _this, string name) {
            this.RecoveryPlanPauseAsync(_this, name, null);
        }
        
        /// <summary>
        /// Event-based pause; completion is reported through RecoveryPlanPauseCompleted with no
        /// result value.
        /// </summary>
        public void RecoveryPlanPauseAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.RecoveryPlanPauseOperationCompleted == null)) {
                this.RecoveryPlanPauseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanPauseOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanPause", new object[] {
                        _this,
                        name}, this.RecoveryPlanPauseOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanPauseOperationCompleted(object arg) {
            if ((this.RecoveryPlanPauseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanPauseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Resumes the named plan; same shape as RecoveryPlanPause.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecoveryPlanResume(ManagedObjectReference _this, string name) {
            this.Invoke("RecoveryPlanResume", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginRecoveryPlanResume(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanResume", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndRecoveryPlanResume(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RecoveryPlanResumeAsync(ManagedObjectReference _this, string name) {
            this.RecoveryPlanResumeAsync(_this, name, null);
        }
        
        /// <summary>
        /// Event-based resume, routed through the lazily created RecoveryPlanResume callback.
        /// </summary>
        public void RecoveryPlanResumeAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.RecoveryPlanResumeOperationCompleted == null)) {
                this.RecoveryPlanResumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanResumeOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanResume", new object[] {
                        _this,
                        name}, this.RecoveryPlanResumeOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanResumeOperationCompleted(object arg) {
            if ((this.RecoveryPlanResumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanResumeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Cancels the named plan; a void operation like pause and resume.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecoveryPlanCancel(ManagedObjectReference _this, string name) {
            this.Invoke("RecoveryPlanCancel", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginRecoveryPlanCancel(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanCancel", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndRecoveryPlanCancel(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RecoveryPlanCancelAsync(ManagedObjectReference _this, string name) {
            this.RecoveryPlanCancelAsync(_this, name, null);
        }
        
        /// <summary>
        /// Event-based cancel; RecoveryPlanCancelCompleted receives only error, cancellation and
        /// user state.
        /// </summary>
        public void RecoveryPlanCancelAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.RecoveryPlanCancelOperationCompleted == null)) {
                this.RecoveryPlanCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanCancelOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanCancel", new object[] {
                        _this,
                        name}, this.RecoveryPlanCancelOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanCancelOperationCompleted(object arg) {
            if ((this.RecoveryPlanCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanCancelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Answers a prompt on the named plan; only the plan name is sent, with no answer value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecoveryPlanAnswerPrompt(ManagedObjectReference _this, string name) {
            this.Invoke("RecoveryPlanAnswerPrompt", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginRecoveryPlanAnswerPrompt(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanAnswerPrompt", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndRecoveryPlanAnswerPrompt(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RecoveryPlanAnswerPromptAsync(ManagedObjectReference _this, string name) {
            this.RecoveryPlanAnswerPromptAsync(_this, name, null);
        }
        
        /// <summary>
        /// Event-based prompt answer, reported through RecoveryPlanAnswerPromptCompleted.
        /// </summary>
        public void RecoveryPlanAnswerPromptAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.RecoveryPlanAnswerPromptOperationCompleted == null)) {
                this.RecoveryPlanAnswerPromptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanAnswerPromptOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanAnswerPrompt", new object[] {
                        _this,
                        name}, this.RecoveryPlanAnswerPromptOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanAnswerPromptOperationCompleted(object arg) {
            if ((this.RecoveryPlanAnswerPromptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanAnswerPromptCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads lines of a plan's final status as a string array; offset and maxLines pick the
        /// window of lines requested.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] GetFinalStatus(ManagedObjectReference _this, string name, int offset, int maxLines) {
            // The two integers are boxed into the array unchanged, so a call with offset 100 and
            // maxLines 50 sends 100 as the third argument and 50 as the fourth; no range check is
            // made here.
            object[] results = this.Invoke("GetFinalStatus", new object[] {
                        _this,
                        name,
                        offset,
                        maxLines});
            // As with ListRecoveryPlans, a missing reply comes back as null rather than an empty
            // array.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetFinalStatus with the same four arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetFinalStatus(ManagedObjectReference _this, string name, int offset, int maxLines, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFinalStatus", new object[] {
                        _this,
                        name,
                        offset,
                        maxLines}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the status lines from index 0 of the finished call's reply.
        /// </summary>
        public string[] EndGetFinalStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void GetFinalStatusAsync(ManagedObjectReference _this, string name, int offset, int maxLines) {
            this.GetFinalStatusAsync(_this, name, offset, maxLines, null);
        }
        
        /// <summary>
        /// Event-based GetFinalStatus; the callback field is created on the first call and reused
        /// for the rest.
        /// </summary>
        public void GetFinalStatusAsync(ManagedObjectReference _this, string name, int offset, int maxLines, object userState) {
            if ((this.GetFinalStatusOperationCompleted == null)) {
                this.GetFinalStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFinalStatusOperationCompleted);
            }
            // Starts the call without waiting; results are delivered through the GetFinalStatus
            // callback with the given userState.
            this.InvokeAsync("GetFinalStatus", new object[] {
                        _this,
                        name,
                        offset,
                        maxLines}, this.GetFinalStatusOperationCompleted, userState);
        }
    }
}
