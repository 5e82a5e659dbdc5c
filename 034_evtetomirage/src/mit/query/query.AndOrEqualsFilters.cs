namespace evteto.mirage.mit.query {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFilterAnd", Namespace="evteto.mirage.mit.query")]
    public class QueryFilterAnd : QueryFilter {
        private QueryFilter[] FiltersField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QueryFilter[] Filters {
            get {
                return this.FiltersField;
            }
            set {
                this.FiltersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFilterOr", Namespace="evteto.mirage.mit.query")]
    public class QueryFilterOr : QueryFilter {
        private QueryFilter[] FiltersField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QueryFilter[] Filters {
            get {
                return this.FiltersField;
            }
            set {
                this.FiltersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.CvdDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterBeginsWith))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FilterField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterAnd))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilter[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterOr))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OsVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterEndsWith))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterContains))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilterNotEquals))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ServerInformation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ServerVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.Id))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ImageId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ImageVersion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.QueryResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ImageId[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ClientEvent[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ClientEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ClientEventType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.LayerDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.PolicyDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.VolumeDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.DeviceDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.CollectionDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.NotSupportedFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.AssignmentDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.Id[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.BatchResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.OperationResult[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.OperationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.MachineIdentityInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ProvisionTarget[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.ProvisionTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.MigrationTarget[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.MigrationTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.types.CvdDownloadOnlyMigrationDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.ManagementFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.MethodFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.RuntimeFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.InvalidLogin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.InvalidRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.NotAuthenticated))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.AccessDenied))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(evteto.mirage.mit.faults.InvalidArgument))]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryFilterEquals", Namespace="evteto.mirage.mit.query")]
    public class QueryFilterEquals : QueryFilter {
        private FilterField FieldField;
        private object ValueField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FilterField Field {
            get {
                return this.FieldField;
            }
            set {
                this.FieldField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
