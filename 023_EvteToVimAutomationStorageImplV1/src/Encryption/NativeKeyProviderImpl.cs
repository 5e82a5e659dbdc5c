/*
 * Extends the KMIP key provider with data from a vAPI providers Info: a key id, a backup flag,
 * health and detail messages. A constraint is built only when Info carries one, and its TPM flag
 * is taken from it. Health goes through a CommonUtil enum conversion, and each detail message
 * becomes one LocalizableMessageImpl.
 */
namespace EvteTo.VimAutomation.Storage.Impl.V1.Encryption
{
    using System;
    using System.Collections.Generic;
    using ViCore.Interop.V1.Security;
    using ViCore.Types.V1.Security;
    using Sdk.Util10;
    using Vim;
    using LocalizableMessage = ViCore.Types.V1.Security.LocalizableMessage;
    using static evteto.vcenter.crypto_manager.kms.ProvidersTypes;

    internal class NativeKeyProviderImpl : KeyProviderImpl, NativeKeyProviderInterop
    {
        private readonly Guid _keyId;
        private readonly bool _backup;
        private readonly KeyProviderHealth? _health;
        private readonly LocalizableMessage[] _details;

        internal NativeKeyProviderImpl(Guid keyId, StorageClientImpl client, KmipClusterInfo kmipClusterInfo, bool? isKmsClusterActive,
            bool? isRegistered, string clientCertificate, KmipCertificateInfo clientCertificateInfo, Info info)
            : base(client, kmipClusterInfo, isKmsClusterActive, isRegistered, clientCertificate, clientCertificateInfo, info.GetConstraints() == null ? 
            null : new KeyProviderConstraintImpl(info.GetConstraints().GetTpmRequired()))
        {
            _keyId = keyId;
            // A null HasBackup becomes false.
            _backup = kmipClusterInfo.HasBackup.GetValueOrDefault();
            // info.GetHealth() must be non-null because its enum value is read directly.
            _health = CommonUtil.ConvertEnumNameBased<KeyProviderHealth>(info.GetHealth().GetEnumValue());
            _details = ConvertVapiMessage(info.GetDetails());
        }

        public Guid KeyId
        {
            get
            { 
                return _keyId; 
            }
        }

        public bool HasBackup
        {
            get
            { 
                return _backup; 
            }
        }

        public KeyProviderHealth? Health
        {
            get
            { 
                return _health; 
            }
        }

        public LocalizableMessage[] Details
        {
            get 
            { 
                return _details; 
            }
        }

        /// <summary>
        /// Null maps to null, so a null entry in the list yields a null element in Details.
        /// </summary>
        private LocalizableMessage ConvertVapiMessage(evteto.vapi.std.LocalizableMessage vapiMessage)
        {
            if (vapiMessage != null)
            {
                return new LocalizableMessageImpl(vapiMessage.GetId(), vapiMessage.GetDefaultMessage(), vapiMessage.GetLocalized());
            }

            return null;
        }

        /// <summary>
        /// The output keeps the order and count of the input, so three messages with the second one
        /// null give a three-element array with null in the middle. A null list throws at the
        /// foreach.
        /// </summary>
        private LocalizableMessage[] ConvertVapiMessage(List<evteto.vapi.std.LocalizableMessage> vapiMessages)
        {
            List<LocalizableMessage> localizableMessages = new List<LocalizableMessage>();
            foreach (var vapiMessage in vapiMessages)
            {
                localizableMessages.Add(ConvertVapiMessage(vapiMessage));
            }

            return localizableMessages.ToArray();
        }
    }
}
