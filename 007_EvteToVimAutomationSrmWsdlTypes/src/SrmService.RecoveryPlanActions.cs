namespace EvteTo.VimAutomation.Srm.WsdlTypes {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SrmBinding", Namespace="urn:srm0")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public partial class SrmService : SrmServiceBase {
        /// <remarks/>
        public System.IAsyncResult BeginRecoveryPlanGetLocation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanGetLocation", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRecoveryPlanGetLocation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RecoveryPlanGetLocationAsync(ManagedObjectReference _this) {
            this.RecoveryPlanGetLocationAsync(_this, null);
        }
        
        /// <remarks/>
        public void RecoveryPlanGetLocationAsync(ManagedObjectReference _this, object userState) {
            if ((this.RecoveryPlanGetLocationOperationCompleted == null)) {
                this.RecoveryPlanGetLocationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanGetLocationOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanGetLocation", new object[] {
                        _this}, this.RecoveryPlanGetLocationOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanGetLocationOperationCompleted(object arg) {
            if ((this.RecoveryPlanGetLocationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanGetLocationCompletedEvent(this, new RecoveryPlanGetLocationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Start(ManagedObjectReference _this, SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options) {
            this.Invoke("Start", new object[] {
                        _this,
                        mode,
                        options});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStart(ManagedObjectReference _this, SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Start", new object[] {
                        _this,
                        mode,
                        options}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndStart(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void StartAsync(ManagedObjectReference _this, SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options) {
            this.StartAsync(_this, mode, options, null);
        }
        
        /// <remarks/>
        public void StartAsync(ManagedObjectReference _this, SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options, object userState) {
            if ((this.StartOperationCompleted == null)) {
                this.StartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartOperationCompleted);
            }
            this.InvokeAsync("Start", new object[] {
                        _this,
                        mode,
                        options}, this.StartOperationCompleted, userState);
        }
        
        private void OnStartOperationCompleted(object arg) {
            if ((this.StartCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Cancel(ManagedObjectReference _this) {
            this.Invoke("Cancel", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancel(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Cancel", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCancel(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void CancelAsync(ManagedObjectReference _this) {
            this.CancelAsync(_this, null);
        }
        
        /// <remarks/>
        public void CancelAsync(ManagedObjectReference _this, object userState) {
            if ((this.CancelOperationCompleted == null)) {
                this.CancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelOperationCompleted);
            }
            this.InvokeAsync("Cancel", new object[] {
                        _this}, this.CancelOperationCompleted, userState);
        }
        
        private void OnCancelOperationCompleted(object arg) {
            if ((this.CancelCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmRecoveryPlanRecoveryPrompt[] ListPrompts(ManagedObjectReference _this) {
            object[] results = this.Invoke("ListPrompts", new object[] {
                        _this});
            return ((SrmRecoveryPlanRecoveryPrompt[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListPrompts(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListPrompts", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmRecoveryPlanRecoveryPrompt[] EndListPrompts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmRecoveryPlanRecoveryPrompt[])(results[0]));
        }
        
        /// <remarks/>
        public void ListPromptsAsync(ManagedObjectReference _this) {
            this.ListPromptsAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListPromptsAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListPromptsOperationCompleted == null)) {
                this.ListPromptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListPromptsOperationCompleted);
            }
            this.InvokeAsync("ListPrompts", new object[] {
                        _this}, this.ListPromptsOperationCompleted, userState);
        }
        
        private void OnListPromptsOperationCompleted(object arg) {
            if ((this.ListPromptsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListPromptsCompletedEvent(this, new ListPromptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AnswerPrompt(ManagedObjectReference _this, string key, bool cancelVmRecovery, string response) {
            this.Invoke("AnswerPrompt", new object[] {
                        _this,
                        key,
                        cancelVmRecovery,
                        response});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAnswerPrompt(ManagedObjectReference _this, string key, bool cancelVmRecovery, string response, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnswerPrompt", new object[] {
                        _this,
                        key,
                        cancelVmRecovery,
                        response}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAnswerPrompt(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AnswerPromptAsync(ManagedObjectReference _this, string key, bool cancelVmRecovery, string response) {
            this.AnswerPromptAsync(_this, key, cancelVmRecovery, response, null);
        }
        
        /// <remarks/>
        public void AnswerPromptAsync(ManagedObjectReference _this, string key, bool cancelVmRecovery, string response, object userState) {
            if ((this.AnswerPromptOperationCompleted == null)) {
                this.AnswerPromptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnswerPromptOperationCompleted);
            }
            this.InvokeAsync("AnswerPrompt", new object[] {
                        _this,
                        key,
                        cancelVmRecovery,
                        response}, this.AnswerPromptOperationCompleted, userState);
        }
        
        private void OnAnswerPromptOperationCompleted(object arg) {
            if ((this.AnswerPromptCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnswerPromptCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SrmRecoverySettings GetRecoverySettings(ManagedObjectReference _this, ManagedObjectReference vm) {
            object[] results = this.Invoke("GetRecoverySettings", new object[] {
                        _this,
                        vm});
            return ((SrmRecoverySettings)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRecoverySettings(ManagedObjectReference _this, ManagedObjectReference vm, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRecoverySettings", new object[] {
                        _this,
                        vm}, callback, asyncState);
        }
        
        /// <remarks/>
        public SrmRecoverySettings EndGetRecoverySettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SrmRecoverySettings)(results[0]));
        }
        
        /// <remarks/>
        public void GetRecoverySettingsAsync(ManagedObjectReference _this, ManagedObjectReference vm) {
            this.GetRecoverySettingsAsync(_this, vm, null);
        }
        
        /// <remarks/>
        public void GetRecoverySettingsAsync(ManagedObjectReference _this, ManagedObjectReference vm, object userState) {
            if ((this.GetRecoverySettingsOperationCompleted == null)) {
                this.GetRecoverySettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecoverySettingsOperationCompleted);
            }
            this.InvokeAsync("GetRecoverySettings", new object[] {
                        _this,
                        vm}, this.GetRecoverySettingsOperationCompleted, userState);
        }
        
        private void OnGetRecoverySettingsOperationCompleted(object arg) {
            if ((this.GetRecoverySettingsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRecoverySettingsCompletedEvent(this, new GetRecoverySettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetRecoverySettings(ManagedObjectReference _this, ManagedObjectReference vm, SrmRecoverySettings settings) {
            this.Invoke("SetRecoverySettings", new object[] {
                        _this,
                        vm,
                        settings});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetRecoverySettings(ManagedObjectReference _this, ManagedObjectReference vm, SrmRecoverySettings settings, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetRecoverySettings", new object[] {
                        _this,
                        vm,
                        settings}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetRecoverySettings(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetRecoverySettingsAsync(ManagedObjectReference _this, ManagedObjectReference vm, SrmRecoverySettings settings) {
            this.SetRecoverySettingsAsync(_this, vm, settings, null);
        }
        
        /// <remarks/>
        public void SetRecoverySettingsAsync(ManagedObjectReference _this, ManagedObjectReference vm, SrmRecoverySettings settings, object userState) {
            if ((this.SetRecoverySettingsOperationCompleted == null)) {
                this.SetRecoverySettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRecoverySettingsOperationCompleted);
            }
            this.InvokeAsync("SetRecoverySettings", new object[] {
                        _this,
                        vm,
                        settings}, this.SetRecoverySettingsOperationCompleted, userState);
        }
        
        private void OnSetRecoverySettingsOperationCompleted(object arg) {
            if ((this.SetRecoverySettingsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRecoverySettingsCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddProtectionGroup(ManagedObjectReference _this, ManagedObjectReference group) {
            this.Invoke("AddProtectionGroup", new object[] {
                        _this,
                        group});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddProtectionGroup(ManagedObjectReference _this, ManagedObjectReference group, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddProtectionGroup", new object[] {
                        _this,
                        group}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAddProtectionGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AddProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference group) {
            this.AddProtectionGroupAsync(_this, group, null);
        }
        
        /// <remarks/>
        public void AddProtectionGroupAsync(ManagedObjectReference _this, ManagedObjectReference group, object userState) {
            if ((this.AddProtectionGroupOperationCompleted == null)) {
                this.AddProtectionGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddProtectionGroupOperationCompleted);
            }
            this.InvokeAsync("AddProtectionGroup", new object[] {
                        _this,
                        group}, this.AddProtectionGroupOperationCompleted, userState);
        }
        
        private void OnAddProtectionGroupOperationCompleted(object arg) {
            if ((this.AddProtectionGroupCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddProtectionGroupCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveProtectionGroupFromRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference group) {
            this.Invoke("RemoveProtectionGroupFromRecoveryPlan", new object[] {
                        _this,
                        group});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveProtectionGroupFromRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference group, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveProtectionGroupFromRecoveryPlan", new object[] {
                        _this,
                        group}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveProtectionGroupFromRecoveryPlan(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RemoveProtectionGroupFromRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference group) {
            this.RemoveProtectionGroupFromRecoveryPlanAsync(_this, group, null);
        }
        
        /// <remarks/>
        public void RemoveProtectionGroupFromRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference group, object userState) {
            if ((this.RemoveProtectionGroupFromRecoveryPlanOperationCompleted == null)) {
                this.RemoveProtectionGroupFromRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveProtectionGroupFromRecoveryPlanOperationCompleted);
            }
            this.InvokeAsync("RemoveProtectionGroupFromRecoveryPlan", new object[] {
                        _this,
                        group}, this.RemoveProtectionGroupFromRecoveryPlanOperationCompleted, userState);
        }
        
        private void OnRemoveProtectionGroupFromRecoveryPlanOperationCompleted(object arg) {
            if ((this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveProtectionGroupFromRecoveryPlanCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddTestNetworkMappingToRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference testNetwork) {
            this.Invoke("AddTestNetworkMappingToRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork,
                        testNetwork});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddTestNetworkMappingToRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference testNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTestNetworkMappingToRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork,
                        testNetwork}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAddTestNetworkMappingToRecoveryPlan(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AddTestNetworkMappingToRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference testNetwork) {
            this.AddTestNetworkMappingToRecoveryPlanAsync(_this, secondaryNetwork, testNetwork, null);
        }
        
        /// <remarks/>
        public void AddTestNetworkMappingToRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, ManagedObjectReference testNetwork, object userState) {
            if ((this.AddTestNetworkMappingToRecoveryPlanOperationCompleted == null)) {
                this.AddTestNetworkMappingToRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTestNetworkMappingToRecoveryPlanOperationCompleted);
            }
            this.InvokeAsync("AddTestNetworkMappingToRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork,
                        testNetwork}, this.AddTestNetworkMappingToRecoveryPlanOperationCompleted, userState);
        }
        
        private void OnAddTestNetworkMappingToRecoveryPlanOperationCompleted(object arg) {
            if ((this.AddTestNetworkMappingToRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTestNetworkMappingToRecoveryPlanCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveTestNetworkMappingFromRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork) {
            this.Invoke("RemoveTestNetworkMappingFromRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveTestNetworkMappingFromRecoveryPlan(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveTestNetworkMappingFromRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveTestNetworkMappingFromRecoveryPlan(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RemoveTestNetworkMappingFromRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork) {
            this.RemoveTestNetworkMappingFromRecoveryPlanAsync(_this, secondaryNetwork, null);
        }
        
        /// <remarks/>
        public void RemoveTestNetworkMappingFromRecoveryPlanAsync(ManagedObjectReference _this, ManagedObjectReference secondaryNetwork, object userState) {
            if ((this.RemoveTestNetworkMappingFromRecoveryPlanOperationCompleted == null)) {
                this.RemoveTestNetworkMappingFromRecoveryPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveTestNetworkMappingFromRecoveryPlanOperationCompleted);
            }
            this.InvokeAsync("RemoveTestNetworkMappingFromRecoveryPlan", new object[] {
                        _this,
                        secondaryNetwork}, this.RemoveTestNetworkMappingFromRecoveryPlanOperationCompleted, userState);
        }
        
        private void OnRemoveTestNetworkMappingFromRecoveryPlanOperationCompleted(object arg) {
            if ((this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveTestNetworkMappingFromRecoveryPlanCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool RecoveryPlanHasRunningTask(ManagedObjectReference _this) {
            object[] results = this.Invoke("RecoveryPlanHasRunningTask", new object[] {
                        _this});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecoveryPlanHasRunningTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecoveryPlanHasRunningTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndRecoveryPlanHasRunningTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RecoveryPlanHasRunningTaskAsync(ManagedObjectReference _this) {
            this.RecoveryPlanHasRunningTaskAsync(_this, null);
        }
        
        /// <remarks/>
        public void RecoveryPlanHasRunningTaskAsync(ManagedObjectReference _this, object userState) {
            if ((this.RecoveryPlanHasRunningTaskOperationCompleted == null)) {
                this.RecoveryPlanHasRunningTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoveryPlanHasRunningTaskOperationCompleted);
            }
            this.InvokeAsync("RecoveryPlanHasRunningTask", new object[] {
                        _this}, this.RecoveryPlanHasRunningTaskOperationCompleted, userState);
        }
        
        private void OnRecoveryPlanHasRunningTaskOperationCompleted(object arg) {
            if ((this.RecoveryPlanHasRunningTaskCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoveryPlanHasRunningTaskCompletedEvent(this, new RecoveryPlanHasRunningTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListChildRecoveryPlanFolders(ManagedObjectReference _this) {
            object[] results = this.Invoke("ListChildRecoveryPlanFolders", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListChildRecoveryPlanFolders(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListChildRecoveryPlanFolders", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListChildRecoveryPlanFolders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListChildRecoveryPlanFoldersAsync(ManagedObjectReference _this) {
            this.ListChildRecoveryPlanFoldersAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListChildRecoveryPlanFoldersAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListChildRecoveryPlanFoldersOperationCompleted == null)) {
                this.ListChildRecoveryPlanFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListChildRecoveryPlanFoldersOperationCompleted);
            }
            this.InvokeAsync("ListChildRecoveryPlanFolders", new object[] {
                        _this}, this.ListChildRecoveryPlanFoldersOperationCompleted, userState);
        }
        
        private void OnListChildRecoveryPlanFoldersOperationCompleted(object arg) {
            if ((this.ListChildRecoveryPlanFoldersCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListChildRecoveryPlanFoldersCompletedEvent(this, new ListChildRecoveryPlanFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:srm0/5.0", RequestNamespace="urn:srm0", ResponseNamespace="urn:srm0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ListChildRecoveryPlans(ManagedObjectReference _this) {
            object[] results = this.Invoke("ListChildRecoveryPlans", new object[] {
                        _this});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListChildRecoveryPlans(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListChildRecoveryPlans", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndListChildRecoveryPlans(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void ListChildRecoveryPlansAsync(ManagedObjectReference _this) {
            this.ListChildRecoveryPlansAsync(_this, null);
        }
        
        /// <remarks/>
        public void ListChildRecoveryPlansAsync(ManagedObjectReference _this, object userState) {
            if ((this.ListChildRecoveryPlansOperationCompleted == null)) {
                this.ListChildRecoveryPlansOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListChildRecoveryPlansOperationCompleted);
            }
            this.InvokeAsync("ListChildRecoveryPlans", new object[] {
                        _this}, this.ListChildRecoveryPlansOperationCompleted, userState);
        }
    }
}
