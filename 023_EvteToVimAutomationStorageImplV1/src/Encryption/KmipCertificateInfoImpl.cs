namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using System;
    using Vim;
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Security;

    /// <summary>
    /// Copies certificate details from a CryptoManagerKmipCertificateInfo into read-only fields,
    /// mapping NotBefore to StartDate and NotAfter to ExpiryDate. A null source leaves every field
    /// at its default: the strings stay null and the dates stay DateTime.MinValue, so a wrapper
    /// built from null still reports dates.
    /// </summary>
    internal class KmipCertificateInfoImpl : KmipCertificateInfoInterop
    {
        private readonly string _subject;
        private readonly string _issuer;
        private readonly string _serialNumber;
        private readonly DateTime _startDate;
        private readonly DateTime _expiryDate;
        private readonly string _fingerprint;
        private readonly DateTime _checkTime;

        internal KmipCertificateInfoImpl(CryptoManagerKmipCertificateInfo kmipCertificateInfo)
        {
            // Without this guard a null source would throw; with it, the object is created with
            // default values instead.
            if (kmipCertificateInfo != null)
            {
                _subject = kmipCertificateInfo.Subject;
                _issuer = kmipCertificateInfo.Issuer;
                _serialNumber = kmipCertificateInfo.SerialNumber;
                _startDate = kmipCertificateInfo.NotBefore;
                // ExpiryDate is what the certificate expiry properties of the key provider and the
                // key management server return.
                _expiryDate = kmipCertificateInfo.NotAfter;
                _fingerprint = kmipCertificateInfo.Fingerprint;
                // CheckTime is copied as reported, with no conversion.
                _checkTime = kmipCertificateInfo.CheckTime;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
        }

        public string Issuer
        {
            get
            {
                return _issuer;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
        }

        public DateTime ExpiryDate
        {
            get
            {
                return _expiryDate;
            }
        }

        public string Fingerprint
        {
            get
            {
                return _fingerprint;
            }
        }

        public DateTime CheckTime
        {
            get
            {
                return _checkTime;
            }
        }

    }
}
