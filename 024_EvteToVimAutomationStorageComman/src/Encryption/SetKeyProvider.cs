using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Cmdlets;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption {
#if !VSAN5
   
/// <summary>
/// Configure a KMS cluster in the specified vCenter as the default KMS cluster.
/// <br/>
/// Updates the client certificate with the provided certificate if the certificate is specified.
/// <br/>
/// Generates a new self-signed client certificate if the parameter set is 'Default' true and it is not provided.
/// <br/>
/// -KmsSignedClientCertificate or -KmsSignedClientCertificateFilePath needs to be provided if the parameter set is 'KmsSigned'.
/// <br/>
/// -KmsProvidedClientCertificate or -KmsProvidedClientCertificateFilePath and -KmsProvidedPrivateKey or -KmsProvidedPrivateKeyFilePath needs to be provided
///   if the parameter set is 'KmsProvidedCertificateAndPrivateKey'.
/// <br/>
/// For the 'RotateKeyId' parameter set, -KeyId is a required parameter. It configures the specified KMS cluster as the default and adds it as NativeKeyProvider
///   in vCenter Server with the specified KeyId and rotates the key of the provider in this cluster.
/// </summary>
  [Cmdlet(VerbsCommon.Set, "KeyProvider",
     SupportsShouldProcess = true,
     DefaultParameterSetName = "Default",
     ConfirmImpact = ConfirmImpact.Medium)]

   [OutputType(typeof(KeyProvider))]
   public class SetKeyProvider : StorageCmdletBase {
      #region Parameters

      [Parameter(ValueFromPipeline = true, Position = 0), Alias("KmsCluster")]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(KeyProvider))]
      public KeyProvider KeyProvider { get; set; }

      [Parameter]
      [Alias("UseAsDefaultKeyProvider")]
      public SwitchParameter DefaultForSystem {
          get { return _defaultForSystem ?? false; }
          set { _defaultForSystem = value; }
      }
      private bool? _defaultForSystem = null;

      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public string SelfSignedClientCertificate { get; set; }
      [Parameter(ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      public string SelfSignedClientCertificateFilePath { get; set; }

      [Parameter(ParameterSetName = KmsSignedParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsSignedClientCertificate { get; set; }
      [Parameter(ParameterSetName = KmsSignedParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsSignedClientCertificateFilePath { get; set; }

      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedClientCertificate { get; set; }
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedClientCertificateFilePath { get; set; }
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      [SecureStringArgumentTransformation]
      public SecureString KmsProvidedPrivateKey { get; set; }
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedPrivateKeyFilePath { get; set; }

      [Parameter(Mandatory = true, ParameterSetName = RotateKeyIdSet)]
      [ValidateNotNullOrEmpty]
      public Guid KeyId { get; set; }

      private const string KmsSignedParamSet = "KmsSigned";
      private const string KmsProvidedCertAndKeyParamSet = "KmsProvidedCertificateAndPrivateKey";
      private const string RotateKeyIdSet = "RotateKeyId";

      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion

      #region Overrides

      protected override bool TryValidateParameterListEx_OnProcessRecord() {
          if (SelfSignedClientCertificate != null && SelfSignedClientCertificateFilePath != null) {
              throw new ParameterBindingException(string.Format(Strings.Encryption_SetKeyProvider_OnlyOneOfTheParametersShouldBeSpecified,
                  "SelfSignedClientCertificate", "SelfSignedClientCertificateFilePath"));
          }

          if (KmsSignedClientCertificate != null && KmsSignedClientCertificateFilePath != null) {
              throw new ParameterBindingException(string.Format(Strings.Encryption_SetKeyProvider_OnlyOneOfTheParametersShouldBeSpecified,
                  "KmsSignedClientCertificate", "KmsSignedClientCertificateFilePath"));
          }

          if (KmsProvidedClientCertificate != null && KmsProvidedClientCertificateFilePath != null) {
              throw new ParameterBindingException(string.Format(Strings.Encryption_SetKeyProvider_OnlyOneOfTheParametersShouldBeSpecified,
                  "KmsProvidedClientCertificate", "KmsProvidedClientCertificateFilePath"));
          }

          if (KmsProvidedPrivateKey != null && KmsProvidedPrivateKeyFilePath != null) {
              throw new ParameterBindingException(string.Format(Strings.Encryption_SetKeyProvider_OnlyOneOfTheParametersShouldBeSpecified,
                  "KmsProvidedPrivateKey", "KmsProvidedPrivateKeyFilePath"));
          }

          // Only one of the KmsProvidedCertificateAndPrivateKey can be specified as null since both have to be either specified or not specified
          bool certificateSpecified = (KmsProvidedClientCertificate != null || KmsProvidedClientCertificateFilePath != null);
          bool privateKeySpecified = (KmsProvidedPrivateKey != null || KmsProvidedPrivateKeyFilePath != null);

          if ((certificateSpecified && !privateKeySpecified) || (!certificateSpecified && privateKeySpecified)) {
              throw new ParameterBindingException(Strings.Encryption_SetKeyProvider_CertificateAndPrivateKeyMustBeSpecifiedTogether);
          }

          return true;
      }

      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         moList = null;
         parameterName = null;

         if (KeyProvider != null) {
             moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(new KeyProvider[] { KeyProvider });
            parameterName = "KeyProvider";
         }

         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList) {
         try {
             KeyProvider keyProvider = moList[0] as KeyProvider;

             var shouldProcessText = string.Format(Strings.Encryption_SetKeyProvider_DoWork_ActionMessage, keyProvider.Name);
             if (ShouldProcess(shouldProcessText, shouldProcessText, Strings.Cmdlet_DoWork_ActionCaption)) {
                 KeyProviderInterop resultKeyProvider = null;
                 string ssCert, kmsSignedCert, kmsProvidedCert;
                 SecureString kmsProvidedPrivKey;

                 switch (ParameterSetName) {
                     case "Default":
                         ssCert = null;
                         if (SelfSignedClientCertificateFilePath != null) {
                             ssCert = GetContentsFromFile(SelfSignedClientCertificateFilePath);
                         }
                         else {
                             ssCert = SelfSignedClientCertificate;
                         }
                         resultKeyProvider = client.EncryptionService.SetKeyProvider(keyProvider, _defaultForSystem, ssCert);
                         break;

                     case KmsSignedParamSet:
                         kmsSignedCert = null;
                         if (KmsSignedClientCertificateFilePath != null) {
                             kmsSignedCert = GetContentsFromFile(KmsSignedClientCertificateFilePath);
                         }
                         else {
                             kmsSignedCert = KmsSignedClientCertificate;
                         }
                         resultKeyProvider = client.EncryptionService.SetKeyProviderKmsSignedCert(keyProvider, _defaultForSystem, kmsSignedCert);
                         break;

                     case KmsProvidedCertAndKeyParamSet:
                         kmsProvidedCert = null;
                         if (KmsProvidedClientCertificateFilePath != null) {
                             kmsProvidedCert = GetContentsFromFile(KmsProvidedClientCertificateFilePath);
                         }
                         else {
                             kmsProvidedCert = KmsProvidedClientCertificate;
                         }
                         kmsProvidedPrivKey = null;
                         if (KmsProvidedPrivateKeyFilePath != null) {
                             kmsProvidedPrivKey = GetSecureString(GetContentsFromFile(KmsProvidedPrivateKeyFilePath));
                         }
                         else {
                             kmsProvidedPrivKey = KmsProvidedPrivateKey;
                         }
                         resultKeyProvider = client.EncryptionService.SetKeyProvider(keyProvider, _defaultForSystem,
                             kmsProvidedCert, kmsProvidedPrivKey);
                         break;

                     case RotateKeyIdSet:
                         resultKeyProvider = client.EncryptionService.SetNativeKeyProvider(keyProvider, KeyId);
                         WriteWarning(string.Format(ResourceHelper.ResourceService.GetString("Storage_NativeKeyProvider_RotateKey_BackUpNeeded"), keyProvider.Name));
                         break;
                 }
                 WriteOutput(resultKeyProvider);
             }
         }
         catch (Sdk.Types.V1.ErrorHandling.VimException.VimException e) {
             CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
         }
         return null;
      }

      #endregion

      private string GetContentsFromFile(string filePath) {
          return System.IO.File.ReadAllText(filePath);
      }

      private SecureString GetSecureString(string value) {
          var secureValue = new SecureString();
          foreach (char c in value) {
              secureValue.AppendChar(c);
          }

          return secureValue;
      }
  }
#endif
}
