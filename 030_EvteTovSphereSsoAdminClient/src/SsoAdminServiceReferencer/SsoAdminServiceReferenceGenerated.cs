namespace EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReferencer {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDefaultDomains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class GetDefaultDomainsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        public GetDefaultDomainsRequest() {
        }
        
        public GetDefaultDomainsRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDefaultDomainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class GetDefaultDomainsResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public string[] returnval;
        
        public GetDefaultDomainsResponse() {
        }
        
        public GetDefaultDomainsResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindPersonUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindPersonUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindPersonUsersRequest() {
        }
        
        public FindPersonUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            this._this = _this;
            this.criteria = criteria;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindPersonUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindPersonUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval;
        
        public FindPersonUsersResponse() {
        }
        
        public FindPersonUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindSolutionUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindSolutionUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindSolutionUsersRequest() {
        }
        
        public FindSolutionUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, string searchString, int limit) {
            this._this = _this;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindSolutionUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindSolutionUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval;
        
        public FindSolutionUsersResponse() {
        }
        
        public FindSolutionUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindUsersRequest() {
        }
        
        public FindUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            this._this = _this;
            this.criteria = criteria;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminUser[] returnval;
        
        public FindUsersResponse() {
        }
        
        public FindUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindGroupsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindGroupsRequest() {
        }
        
        public FindGroupsRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            this._this = _this;
            this.criteria = criteria;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindGroupsResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval;
        
        public FindGroupsResponse() {
        }
        
        public FindGroupsResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindUsersInGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=3)]
        public int limit;
        
        public FindUsersInGroupRequest() {
        }
        
        public FindUsersInGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId, string searchString, int limit) {
            this._this = _this;
            this.groupId = groupId;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindUsersInGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminUser[] returnval;
        
        public FindUsersInGroupResponse() {
        }
        
        public FindUsersInGroupResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindPersonUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindPersonUsersInGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=3)]
        public int limit;
        
        public FindPersonUsersInGroupRequest() {
        }
        
        public FindPersonUsersInGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId, string searchString, int limit) {
            this._this = _this;
            this.groupId = groupId;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindPersonUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindPersonUsersInGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval;
        
        public FindPersonUsersInGroupResponse() {
        }
        
        public FindPersonUsersInGroupResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindSolutionUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindSolutionUsersInGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public string groupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=3)]
        public int limit;
        
        public FindSolutionUsersInGroupRequest() {
        }
        
        public FindSolutionUsersInGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, string groupName, string searchString, int limit) {
            this._this = _this;
            this.groupName = groupName;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindSolutionUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindSolutionUsersInGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval;
        
        public FindSolutionUsersInGroupResponse() {
        }
        
        public FindSolutionUsersInGroupResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindGroupsInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindGroupsInGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=3)]
        public int limit;
        
        public FindGroupsInGroupRequest() {
        }
        
        public FindGroupsInGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId groupId, string searchString, int limit) {
            this._this = _this;
            this.groupId = groupId;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindGroupsInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindGroupsInGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval;
        
        public FindGroupsInGroupResponse() {
        }
        
        public FindGroupsInGroupResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDirectParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDirectParentGroupsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId principalId;
        
        public FindDirectParentGroupsRequest() {
        }
        
        public FindDirectParentGroupsRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId principalId) {
            this._this = _this;
            this.principalId = principalId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDirectParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDirectParentGroupsResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval;
        
        public FindDirectParentGroupsResponse() {
        }
        
        public FindDirectParentGroupsResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindNestedParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindNestedParentGroupsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId userId;
        
        public FindNestedParentGroupsRequest() {
        }
        
        public FindNestedParentGroupsRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId userId) {
            this._this = _this;
            this.userId = userId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindNestedParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindNestedParentGroupsResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval;
        
        public FindNestedParentGroupsResponse() {
        }
        
        public FindNestedParentGroupsResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminGroup[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindLockedUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindLockedUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindLockedUsersRequest() {
        }
        
        public FindLockedUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, string searchString, int limit) {
            this._this = _this;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindLockedUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindLockedUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval;
        
        public FindLockedUsersResponse() {
        }
        
        public FindLockedUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDisabledPersonUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDisabledPersonUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public int limit;
        
        public FindDisabledPersonUsersRequest() {
        }
        
        public FindDisabledPersonUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, string searchString, int limit) {
            this._this = _this;
            this.searchString = searchString;
            this.limit = limit;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDisabledPersonUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDisabledPersonUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval;
        
        public FindDisabledPersonUsersResponse() {
        }
        
        public FindDisabledPersonUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminPersonUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDisabledSolutionUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDisabledSolutionUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public string searchString;
        
        public FindDisabledSolutionUsersRequest() {
        }
        
        public FindDisabledSolutionUsersRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, string searchString) {
            this._this = _this;
            this.searchString = searchString;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindDisabledSolutionUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class FindDisabledSolutionUsersResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval;
        
        public FindDisabledSolutionUsersResponse() {
        }
        
        public FindDisabledSolutionUsersResponse(EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoAdminSolutionUser[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePrincipalsFromLocalGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class RemovePrincipalsFromLocalGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.Xml.Serialization.XmlElementAttribute("principalsIds")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId[] principalsIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string groupName;
        
        public RemovePrincipalsFromLocalGroupRequest() {
        }
        
        public RemovePrincipalsFromLocalGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId[] principalsIds, string groupName) {
            this._this = _this;
            this.principalsIds = principalsIds;
            this.groupName = groupName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemovePrincipalsFromLocalGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class RemovePrincipalsFromLocalGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public bool[] returnval;
        
        public RemovePrincipalsFromLocalGroupResponse() {
        }
        
        public RemovePrincipalsFromLocalGroupResponse(bool[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddUsersToLocalGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class AddUsersToLocalGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this;
        
        [System.Xml.Serialization.XmlElementAttribute("userIds")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=1)]
        public EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId[] userIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=2)]
        public string groupName;
        
        public AddUsersToLocalGroupRequest() {
        }
        
        public AddUsersToLocalGroupRequest(EvteTo.vSphere.SsoAdminClient.ManagedObjectReferencer.ManagedObjectReference _this, EvteTo.vSphere.SsoAdminClient.DataObjectServiceReferencer.SsoPrincipalId[] userIds, string groupName) {
            this._this = _this;
            this.userIds = userIds;
            this.groupName = groupName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.4")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddUsersToLocalGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public partial class AddUsersToLocalGroupResponse {

        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:sso", Order=0)]
        public bool[] returnval;
        
        public AddUsersToLocalGroupResponse() {
        }
        
        public AddUsersToLocalGroupResponse(bool[] returnval) {
            this.returnval = returnval;
        }
    }
}
