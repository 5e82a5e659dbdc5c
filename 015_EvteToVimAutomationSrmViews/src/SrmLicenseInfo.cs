/*
 * Copies a license record received in WSDL form into a view object whose properties mirror its
 * fields. The optional expiry values become nullables, so an absent value reads as null rather
 * than as zero or a default date. The second constructor fills the object at once by calling
 * LoadFromWsdl with no client, and the mapping only reads from the source object.
 */
using System;
using EvteTo.VimAutomation.Srm.Views;
using EvteTo.VimAutomation.Srm.Views.Utils;
using System.Linq.Expressions;

namespace EvteTo.VimAutomation.Srm.Views
{
   /*
     * <summary>
     * License Information
     * </summary>
     */
    public class SrmLicenseInfo : SrmObject, MapsToWsdl<WsdlTypes.SrmLicenseInfo>
    {

        public SrmLicenseInfo()
        {
        }

        public SrmLicenseInfo(WsdlTypes.SrmLicenseInfo wsdlObject)
        {
            // No client is passed because the mapping below copies plain values and never uses it.
            LoadFromWsdl(wsdlObject, null);
        }

        public string EditionKey
        {
            get;
           
set;
        }
        
        public string CostUnit
        {
            get;
          
set;
        }
        
        public int Total
        {
            get;
         
set;
        }
        
        public int Used
        {
            get;
          
set;
        }
        
        public string ProductName
        {
            get;
            
set;
        }
        
        public string ProductVersion
        {
            get;
          
set;
        }
        
        public int? ExpiryDays
        {
            get;
            
set;
        }
        
        public DateTime? ExpiryDate
        {
            get;
          
set;
        }
        
        public string[] InUseFeatures
        {
            get;
           
set;
        }
        

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmLicenseInfo wsdlObject,
                                 SrmClient client)
        {
            this.EditionKey = wsdlObject.editionKey;
            this.CostUnit = wsdlObject.costUnit;
            this.Total = wsdlObject.total;
            this.Used = wsdlObject.used;
            this.ProductName = wsdlObject.productName;
            this.ProductVersion = wsdlObject.productVersion;
            // The WSDL carries expiryDays next to a separate expiryDaysSpecified flag. When the
            // flag is false, ExpiryDays becomes null even if expiryDays holds 0, which keeps "no
            // expiry given" apart from "expires in 0 days". ExpiryDate follows the same rule with
            // its own flag.
            this.ExpiryDays = wsdlObject.expiryDaysSpecified ? (int?) wsdlObject.expiryDays : null;
            this.ExpiryDate = wsdlObject.expiryDateSpecified ? (DateTime?) wsdlObject.expiryDate : null;
            this.InUseFeatures = wsdlObject.inUseFeatures;
        }

    }
    
}
