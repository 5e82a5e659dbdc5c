/*
 * Applies client-certificate settings, and optionally the default-key-provider flag, to the KMS
 * clusters bound to the KmsCluster parameter. PowerShell first runs
 * TryValidateParameterListEx_OnProcessRecord, which rejects conflicting or half-given certificate
 * inputs. GetMoListFromCmdletParameter then turns the bound clusters into the object list handed
 * to DoWork. DoWork asks ShouldProcess for each cluster and reads inline or file-based certificate
 * material according to the active parameter set. It then makes a single EncryptionService call
 * covering every approved cluster and writes each returned cluster to the pipeline. A VimException
 * from this work goes to the shared error service instead of ending the command.
 */
using System;
using System.Security;
using System.IO;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.Storage.Interop.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
   /// <summary>
   /// <para type="synopsis">Sets one or more specific KmsCluster(s) with given specifications</para>
   /// <para type="description">The Set-KmsCluster cmdlet sets the specified KmsCluster(s)</para>
   /// </summary>
   /// <example>
   ///      <para>--------------------------------Example--- 1-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>$signedCert = Get-Root-CA -Name SelfSignedCert</para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -SelfSignedClientCertificate $signedCert</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------------Example--- 2-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>$signedCert = Get-Root-CA -Name SelfSignedCert</para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -SelfSignedClientCertificateFilePath C:\Temp\cert.pem</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------------Example--- 3-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>$kmsSignedCert = Get-Root-CA -Name KmsSignedCert</para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -KmsSignedClientCertificate $kmsSignedCert</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------------Example--- 4-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>$kmsSignedCert = Get-Root-CA -Name KmsSignedCert</para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -KmsSignedClientCertificateFilePath C:\Temp\cert.pem</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------------Example--- 5-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>$privateKey = Get-Root-CA -Name KmsPrivateKey</para>
   ///      <para>$clientCertificate = Get-Root-CA -Name KmsProvidedPrivateKey</para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -KmsProvidedClientCertificate $clientCertificate -KmsProvidedPrivateKey $privateKey</para>
   /// </example>
   /// <example>
   ///      <para>--------------------------------Example--- 6-------------------------------</para>
   ///      <para>PS C:\>$kmsCluster = Get-KmsCluster -Name test-kmsCluster1 </para>
   ///      <para>Set-KmsCluster -KmsCluster $kmsCluster -KmsProvidedClientCertificateFilePath C:\Temp\kmsClientCert.pem -KmsProvidedPrivateKeyFilePath C:\Temp\kmsPrivateKey.pem</para>
   /// </example>
   /// 
   /// <para type="link">about_PowerCLI_Optimized_Names</para>
   [Cmdlet(VerbsCommon.Set, "KmsCluster", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster))]
   public class SetKmsCluster : StorageCmdletBase
   {
      /// <summary>
      /// Parameter set names, used both in the Parameter attributes below and as case labels in
      /// DoWork, so any rename must change both places together.
      /// </summary>
      private const string KmsSignedParamSet = "KmsSigned";
      private const string KmsProvidedCertAndKeyParamSet = "KmsProvidedCertificateAndPrivateKey";

      /// <summary>
      /// The only source of the clusters DoWork updates; GetMoListFromCmdletParameter converts
      /// whatever is bound here, including pipeline input, into the object list.
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(global::EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster))]
      public EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster[] KmsCluster { get; set; }

      /// <summary>
      /// Shared by every parameter set; DoWork passes it through ToBool, so leaving it out sends
      /// false to each EncryptionService call.
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public SwitchParameter UseAsDefaultKeyProvider { get; set; }

      /// <summary>
      /// Inline certificate text for the default set; TryValidateParameterListEx_OnProcessRecord
      /// rejects it together with the file-path form, and if neither is given DoWork passes null
      /// content.
      /// </summary>
      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
      [ValidateNotNullOrEmpty]
      public string SelfSignedClientCertificate { get; set; }

      [Parameter(ParameterSetName = DEFAULT_PARAMETER_SET)]
      [ValidateNotNullOrEmpty]
      public string SelfSignedClientCertificateFilePath { get; set; }

      /// <summary>
      /// Inline certificate text for the KmsSigned set, exclusive with
      /// KmsSignedClientCertificateFilePath in the same way as the self-signed pair.
      /// </summary>
      [Parameter(ParameterSetName = KmsSignedParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsSignedClientCertificate { get; set; }

      [Parameter(ParameterSetName = KmsSignedParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsSignedClientCertificateFilePath { get; set; }

      /// <summary>
      /// Certificate half of the KMS-provided pair; in either its inline or its file form it must
      /// come with a private key, or validation throws.
      /// </summary>
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedClientCertificate { get; set; }

      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedClientCertificateFilePath { get; set; }

      /// <summary>
      /// Kept as a SecureString and passed to SetKmsCluster unchanged; the transformation attribute
      /// lets callers supply a value that is turned into a SecureString at binding.
      /// </summary>
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [SecureStringArgumentTransformationAttribute]
      [ValidateNotNullOrEmpty]
      public SecureString KmsProvidedPrivateKey { get; set; }

      /// <summary>
      /// The file is read as plain text and then copied into a SecureString by GetSecureString
      /// before it is sent.
      /// </summary>
      [Parameter(ParameterSetName = KmsProvidedCertAndKeyParamSet)]
      [ValidateNotNullOrEmpty]
      public string KmsProvidedPrivateKeyFilePath { get; set; }

      /// <summary>
      /// VIServer(s)
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(global::EvteTo.VimAutomation.ViCore.Types.V1.VIServer), Critical = true)]
      public global::EvteTo.VimAutomation.ViCore.Types.V1.VIServer[] Server { get; set; }

   
            /// <summary>
            /// Runs for each record and either returns true or throws ParameterBindingException.
            /// Parameter sets already keep the three certificate groups apart, but inside one group
            /// both the inline and the file form can still bind, so each pair is checked here.
            /// Example: -KmsProvidedClientCertificate with no key gives certificateSpecified true
            /// and privateKeySpecified false, which throws.
            /// </summary>
            protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (SelfSignedClientCertificate != null && SelfSignedClientCertificateFilePath != null)
         {
            throw new ParameterBindingException(String.Format(Strings.Encryption_SetKmsCluster_OnlyOneOfTheParametersShouldBeSpecified,
             "SelfSignedClientCertificate", "SelfSignedClientCertificateFilePath"));
         }

         if (KmsSignedClientCertificate != null && KmsSignedClientCertificateFilePath != null)
         {
            throw new ParameterBindingException(String.Format(Strings.Encryption_SetKmsCluster_OnlyOneOfTheParametersShouldBeSpecified,
             "KmsSignedClientCertificate", "KmsSignedClientCertificateFilePath"));
         }

         if (KmsProvidedClientCertificate != null && KmsProvidedClientCertificateFilePath != null)
         {
            throw new ParameterBindingException(String.Format(Strings.Encryption_SetKmsCluster_OnlyOneOfTheParametersShouldBeSpecified,
             "KmsProvidedClientCertificate", "KmsProvidedClientCertificateFilePath"));
         }

         if (KmsProvidedPrivateKey != null && KmsProvidedPrivateKeyFilePath != null)
         {
            throw new ParameterBindingException(String.Format(Strings.Encryption_SetKmsCluster_OnlyOneOfTheParametersShouldBeSpecified,
             "KmsProvidedPrivateKey", "KmsProvidedPrivateKeyFilePath"));
         }

         // Either form counts, so a file-path certificate combined with an inline key is accepted.
         bool certificateSpecified = KmsProvidedClientCertificate != null || KmsProvidedClientCertificateFilePath != null;
         bool privateKeySpecified = KmsProvidedPrivateKey != null || KmsProvidedPrivateKeyFilePath != null;

         // True exactly when one side is given without the other; giving neither passes, so the
         // KMS-provided set can bind with no certificate material at all.
         if ((certificateSpecified && !privateKeySpecified) ||
             (!certificateSpecified && privateKeySpecified))
         {
            throw new ParameterBindingException(Strings.Encryption_SetKmsCluster_CertificateAndPrivateKeyMustBeSpecifiedTogether);
         }

         return true;
      }

      /// <summary>
      /// Reports the objects this command acts on, along with the name of the parameter they came
      /// from, for the base class to use.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {
         var tmpMoList = new List<VIObjectCoreInterop>();
         var tmpList = new List<string>();

         if (KmsCluster.HasValue())
         {
            // MoHelper.ConvertToVersion maps the public KmsCluster objects to the
            // VIObjectCoreInterop form that DoWork receives.
            tmpMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(KmsCluster).ToArray());
            tmpList.Add("KmsCluster");
         }


         if (tmpMoList.Count > 0)
         {
            moList = tmpMoList;
            parameterName = string.Join(", ", tmpList.ToArray());
         }
         else
         {
            // With no clusters bound, both outputs are null instead of an empty list and an empty
            // name.
            moList = null;
            parameterName = null;
         }

         // list of mo types that support ONLY Server parameter
         isServerParameterObnOnly = true;
      }

      #region private members

      /// <summary>
      /// Writes the specified object on the standard output stream (PowerShell Pipeline).
      /// This method does not process the object in any way.
      /// </summary>
      /// <param name="obj">The object to be added to the output stream.</param>
      public void WriteOutput(Object obj)
      {
         WriteObject(obj);
      }

      /// <summary>
      /// The logic of the cmdlet.
      /// </summary>
      protected override List<TaskInterop> DoWork(
         StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         // Cluster selection happens fully before any server call, so declined confirmations only
         // shrink the set sent in one request.
         try
         {
            List<EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster> kmsClusters = new List<EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster>();
            foreach (VIObjectCoreInterop mo in moList)
            {
               EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster kmsCluster = mo as EvteTo.VimAutomation.ViCore.Types.V1.Security.KmsCluster;
               // The cluster name goes into the prompt; when -WhatIf is set or the user declines
               // -Confirm, ShouldProcess returns false and that cluster is left out.
               string shouldProcessString = String.Format(Strings.Encryption_SetKmsCluster_DoWork_ActionMessage, kmsCluster.Name);
               if (ShouldProcess(shouldProcessString, shouldProcessString, Strings.Cmdlet_DoWork_ActionCaption))
               {
                  kmsClusters.Add(kmsCluster);
               }
            }

            // Stays null only if ParameterSetName matches none of the case labels.
            IEnumerable<KmsClusterInterop> result = null;
            switch (ParameterSetName)
            {
               case DEFAULT_PARAMETER_SET:
                  // Validation lets at most one of the path and the inline value through, so the
                  // path is read when present and otherwise the inline value is used, which may be
                  // null.
                  string selfSignedClientCertificateContent = null;
                  if (SelfSignedClientCertificateFilePath != null)
                  {
                     selfSignedClientCertificateContent = GetContentsFromFile(SelfSignedClientCertificateFilePath);
                  }
                  else
                  {
                     selfSignedClientCertificateContent = SelfSignedClientCertificate;
                  }

                  // One call updates all approved clusters at once; it is made even when every
                  // cluster was declined and the array is empty.
                  result = client
                     .EncryptionService
                     .SetKmsCluster(kmsClusters.ToArray(), UseAsDefaultKeyProvider.ToBool(), selfSignedClientCertificateContent);
                  break;
               // Same choice between file and inline value as the default set, but sent through
               // SetKmsClusterKmsSignedCert.
               case KmsSignedParamSet:
                  string kmsSignedClientCertificateContent = null;
                  if (KmsSignedClientCertificateFilePath != null)
                  {
                     kmsSignedClientCertificateContent = GetContentsFromFile(KmsSignedClientCertificateFilePath);
                  }
                  else
                  {
                     kmsSignedClientCertificateContent = KmsSignedClientCertificate;
                  }
                  result = client
                     .EncryptionService
                     .SetKmsClusterKmsSignedCert(kmsClusters.ToArray(), UseAsDefaultKeyProvider.ToBool(), kmsSignedClientCertificateContent);
                  break;
               // Resolves the certificate and the key independently, so each one can come from a
               // file or be given inline.
               case KmsProvidedCertAndKeyParamSet:
                  string kmsProvidedClientCertificateContent = null;
                  if (KmsProvidedClientCertificateFilePath != null)
                  {
                     kmsProvidedClientCertificateContent = GetContentsFromFile(KmsProvidedClientCertificateFilePath);
                  }
                  else
                  {
                     kmsProvidedClientCertificateContent = KmsProvidedClientCertificate;
                  }

                  SecureString kmsProvidedPrivateKeyContent = null;
                  if (KmsProvidedPrivateKeyFilePath != null)
                  {
                     // Plain file text is converted to a SecureString so that this overload
                     // receives the same key type as when KmsProvidedPrivateKey is bound.
                     kmsProvidedPrivateKeyContent = GetSecureString(GetContentsFromFile(KmsProvidedPrivateKeyFilePath));
                  }
                  else
                  {
                     kmsProvidedPrivateKeyContent = KmsProvidedPrivateKey;
                  }
                  result = client
                     .EncryptionService
                     .SetKmsCluster(kmsClusters.ToArray(), UseAsDefaultKeyProvider.ToBool(), kmsProvidedClientCertificateContent, kmsProvidedPrivateKeyContent);
                  break;
            }

            // Writes each cluster returned by the service, not the input objects, so the output
            // reflects the server's state after the update.
            foreach (KmsClusterInterop resultKmsClsuter in result)
            {
               WriteOutput(resultKmsClsuter);
            }
         }
         catch (VimException ve)
         {
            // Only VimException is handled here; failures such as a missing certificate file from
            // File.ReadAllText propagate out of DoWork.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ve);
         }
         // No server tasks are returned for the base class to track; results were already written
         // to the pipeline above.
         return null;
      }

      #endregion
      private string GetContentsFromFile(string filePath)
      {
         // Reads the whole file as a single string; it throws if the path does not exist or cannot
         // be read.
         return File.ReadAllText(filePath);
      }

      private SecureString GetSecureString(string value)
      {
         // Appends each character in turn; an empty string gives an empty SecureString, which is
         // returned without being made read-only.
         SecureString secureString = new SecureString();
         foreach (char c in value)
         {
            secureString.AppendChar(c);
         }
         return secureString;
      }
   }

}
