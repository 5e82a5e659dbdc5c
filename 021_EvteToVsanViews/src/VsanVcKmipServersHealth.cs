namespace EvteTo.Vsan.Views
{
    using EvteTo.Vim;
    using System;

    /// <summary>
    /// KMIP server health. Each *Health string has a matching nullable expiry date that stays null
    /// when not reported. Error is set when the check itself fails. IsAwsKms, when null, means
    /// unknown.
    /// </summary>
    public class VsanVcKmipServersHealth : DynamicData
    {
        /// <summary>
        /// get/set Health property.
        /// </summary>
        public  string Health { get; set; }
        /// <summary>
        /// get/set Error property.
        /// </summary>
        public  LocalizedMethodFault Error { get; set; }
        /// <summary>
        /// get/set KmsProviderId property.
        /// </summary>
        public  string KmsProviderId { get; set; }
        /// <summary>
        /// get/set KmsHealth property.
        /// </summary>
        public  VsanKmsHealth[] KmsHealth { get; set; }
        /// <summary>
        /// get/set ClientCertHealth property.
        /// </summary>
        public  string ClientCertHealth { get; set; }
        /// <summary>
        /// get/set ClientCertExpireDate property.
        /// </summary>
        public  System.Nullable<System.DateTime> ClientCertExpireDate { get; set; }
        /// <summary>
        /// get/set IsAwsKms property.
        /// </summary>
        public  System.Nullable<bool> IsAwsKms { get; set; }
        /// <summary>
        /// get/set CmkHealth property.
        /// </summary>
        public  string CmkHealth { get; set; }
        /// <summary>
        /// get/set KekExpireHealth property.
        /// </summary>
        public  string KekExpireHealth { get; set; }
        /// <summary>
        /// get/set KekExpireDate property.
        /// </summary>
        public  System.Nullable<System.DateTime> KekExpireDate { get; set; }
        /// <summary>
        /// get/set HostKeyExpireHealth property.
        /// </summary>
        public  string HostKeyExpireHealth { get; set; }
        /// <summary>
        /// get/set HostKeyExpireDate property.
        /// </summary>
        public  System.Nullable<System.DateTime> HostKeyExpireDate { get; set; }
    }
}
