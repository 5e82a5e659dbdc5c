/*
 * Declares the SOAP contract of the lookup service in the urn:lookup namespace, plus a client that
 * sends each operation over a WCF channel. Most operations take the managed object reference they
 * act on as _this and name their result element returnval. List instead goes through the
 * ListRequest and ListResponse message contracts, which fix the wrapper element names, the order
 * of the body parts and how the returned array is written. LsPortTypeClient adds no logic: each
 * method forwards to the channel of its ClientBase and returns when the reply or fault arrives.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace EvteTo.Binding.Ls2.Contract
{
    [ServiceContract(Namespace="urn:lookup")]
    [XmlSerializerFormat(SupportFaults=true)]
    public interface LsPortType {
        /// <summary>
        /// ReplyAction "*" lets the reply carry any action; the fault contract reads a RuntimeFault
        /// detail element named RuntimeFaultFault.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        [return: MessageParameter(Name="returnval")]
        LookupServiceContent RetrieveServiceContent(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        void Create(ManagedObjectReference _this, string serviceId, LookupServiceRegistrationCreateSpec createSpec);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        void Delete(ManagedObjectReference _this, string serviceId);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        void Set(ManagedObjectReference _this, string serviceId, LookupServiceRegistrationSetSpec serviceSpec);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        [return: MessageParameter(Name="returnval")]
        LookupServiceRegistrationInfo Get(ManagedObjectReference _this, string serviceId);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        ListResponse List(ListRequest request);

        [OperationContract(ReplyAction="*")]
        [FaultContract(typeof(RuntimeFault), Name="RuntimeFaultFault")]
        [return: MessageParameter(Name="returnval")]
        string GetSiteId(ManagedObjectReference _this);
    }

    /// <summary>
    /// The request is wrapped in a List element in urn:lookup whose children are _this and then
    /// filterCriteria, in the order the Order values set.
    /// </summary>
    [MessageContract(WrapperName="List", WrapperNamespace="urn:lookup", IsWrapped=true)]
    public class ListRequest {
        [MessageBodyMember(Namespace="urn:lookup", Order=0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace="urn:lookup", Order=1)]
        public LookupServiceRegistrationFilter filterCriteria;

        public ListRequest() { }

        public ListRequest(ManagedObjectReference _this, LookupServiceRegistrationFilter filterCriteria) {
            this._this = _this;
            this.filterCriteria = filterCriteria;
        }
    }

    [MessageContract(WrapperName="ListResponse", WrapperNamespace="urn:lookup", IsWrapped=true)]
    public class ListResponse {
        /// <summary>
        /// XmlElement writes each registration as its own returnval element, with no enclosing
        /// array element.
        /// </summary>
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace="urn:lookup", Order=0)]
        public LookupServiceRegistrationInfo[] returnval;
    }

    public class LsPortTypeClient : ClientBase<LsPortType>, LsPortType {
        public LsPortTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public LookupServiceContent RetrieveServiceContent(ManagedObjectReference _this) => Channel.RetrieveServiceContent(_this);
        public void Create(ManagedObjectReference _this, string serviceId, LookupServiceRegistrationCreateSpec createSpec) => Channel.Create(_this, serviceId, createSpec);
        public void Delete(ManagedObjectReference _this, string serviceId) => Channel.Delete(_this, serviceId);
        public void Set(ManagedObjectReference _this, string serviceId, LookupServiceRegistrationSetSpec serviceSpec) => Channel.Set(_this, serviceId, serviceSpec);
        public LookupServiceRegistrationInfo Get(ManagedObjectReference _this, string serviceId) => Channel.Get(_this, serviceId);
        public ListResponse List(ListRequest request) => Channel.List(request);
        public string GetSiteId(ManagedObjectReference _this) => Channel.GetSiteId(_this);
    }
}
