/*
 * Wraps each service registration operation of the lookup service: every method forwards to the
 * client's port with this object's reference and runs through Handle, so RuntimeFault faults with
 * an empty message get their detail type name as reason.
 */
using EvteTo.Binding.Ls2.Contract;

namespace EvteTo.Binding.Ls2
{
   /// <summary>
   /// Exposes the properties of the ServiceRegistrationService (serviceRegistration) managed object of the lookup service.
   /// </summary>
   public class ServiceRegistration : ManagedObject
   {
      /// <summary>
      /// Instances come from LookupServiceClient.ServiceRegistration, which passes the reference
      /// taken from the service content.
      /// </summary>
      internal ServiceRegistration(ManagedObjectReference objectReference, LookupServiceClient client)
         : base(objectReference, client)
      {}

      public void Create(string serviceId, LookupServiceRegistrationCreateSpec createSpec) {
         Handle(() => {
            Client.ServicePort.Create(MoRef, serviceId, createSpec);
         });
      }

      public void Delete(string serviceId) {
         Handle(() => {
            Client.ServicePort.Delete(MoRef, serviceId);
         });
      }

      public void Set(string serviceId,
         LookupServiceRegistrationSetSpec serviceSpec) {
         Handle(() => {
            Client.ServicePort.Set(MoRef, serviceId, serviceSpec);
         });
      }

      public LookupServiceRegistrationInfo Get(string serviceId) {
         return Handle(() => {
            return Client.ServicePort.Get(MoRef, serviceId);
         });
      }

      public LookupServiceRegistrationInfo[] List(LookupServiceRegistrationFilter filter) {
         var returnValue = Handle(() => {
            return Client.ServicePort.List(new ListRequest(MoRef, filter));
         });
         // The generated call returns a response wrapper; a null wrapper yields null rather than
         // an empty array, so callers must check for null.
         return returnValue == null ? null : returnValue.returnval;
      }

      public string GetSiteId() {
         return Handle(() => {
            return Client.ServicePort.GetSiteId(MoRef);
         });
      }
   }
}
