/*
 * Mirrors the SRM service instance content: an API version string, an about record, and managed
 * object references to the SRM service objects. LoadFromWsdl fills all twelve properties in one
 * pass. It copies the version string as is and passes each reference and the about record through
 * Convert.ToView; the client argument is not used. No ToWsdl is declared, so the mapping runs one
 * way only.
 */
using System;
using EvteTo.Vim;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmServiceInstanceContent : SrmObject, MapsToWsdl<WsdlTypes.SrmServiceInstanceContent>
    {
        public String ApiVersion { get; set; }

        public ManagedObjectReference SrmApi { get; set; }

        public ManagedObjectReference Protection { get; set; }

        public ManagedObjectReference Recovery { get; set; }

        public ManagedObjectReference InventoryMapping { get; set; }

        public ManagedObjectReference IpSubnetMapper { get; set; }

        public ManagedObjectReference PlaceholderDatastoreManager { get; set; }

        public ManagedObjectReference PropertyCollector { get; set; }

        public ManagedObjectReference VvolReplication { get; set; }

        public AboutInfo About { get; set; }

        public ManagedObjectReference Storage { get; set; }

        public ManagedObjectReference AutoprotectManager { get; set; }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmServiceInstanceContent wsdlObject,
                                 SrmClient client)
        {
            this.ApiVersion = wsdlObject.apiVersion;
            this.SrmApi = Convert.ToView(wsdlObject.srmApi);
            this.Protection = Convert.ToView(wsdlObject.protection);
            this.Recovery = Convert.ToView(wsdlObject.recovery);
            this.InventoryMapping = Convert.ToView(wsdlObject.inventoryMapping);
            // About goes through a different Convert.ToView overload from the references; the
            // compiler picks it from the type of the WSDL field.
            this.About = Convert.ToView(wsdlObject.about);
            this.Storage = Convert.ToView(wsdlObject.storage);
            this.IpSubnetMapper = Convert.ToView(wsdlObject.ipSubnetMapper);
            this.PlaceholderDatastoreManager = Convert.ToView(wsdlObject.placeholderDatastoreManager);
            this.PropertyCollector = Convert.ToView(wsdlObject.propertyCollector);
            this.VvolReplication = Convert.ToView(wsdlObject.vvolReplication);
            this.AutoprotectManager = Convert.ToView(wsdlObject.autoprotectManager);
        }
    }
}
