/*
 * Contracts of the CIS core layer that turn vAPI metadata into shell objects and run operations.
 * ApiMetadataManager loads service, structure and enumeration definitions. BindingTypeManager
 * builds PSObject bindings for services and structures, either from those definitions or from a
 * StructValue. InvocationHandler converts shell values and handles the methods those bindings
 * expose. ServerApi sends one operation with an IDataValue input and returns its MethodResult.
 * CisConnectionServiceBase holds a connection's state and hands out typed services, and
 * CisConnectionService adds the login variants and the session id.
 */
using System;
using System.Collections.Generic;
using PSObject = System.Management.Automation.PSObject;
using evteto.vapi.bindings;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.metadata.metamodel;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using Type = evteto.vapi.metadata.metamodel.Type;

namespace EvteTo.VimAutomation.Cis.Core.Interop.V1.Service
{
   /// <summary>
   /// Where the metadata of a server's components comes from.
   /// </summary>
   public interface MetadataSource : IEnumerable<ComponentInfo>
   {
   }

   public interface CisCoreService
   {
      /// <summary>
      /// The services whose ids match any of the filters (all when none), as shell objects.
      /// </summary>
      IEnumerable<PSObject> GetCisService(params string[] serviceIdFilter);
   }

   public interface CisConnectionServiceBase
   {
      IApiProvider ApiProvider { get; }

      IStubConfiguration ApiStubConfiguration { get; }

      string ServiceUri { get; }

      string ConnectionId { get; }

      bool IsConnected { get; }

      string ServerName { get; }

      string User { get; }

      int Port { get; }

      void AssertConnected();

      void Logout();

      TServiceType GetService<TServiceType>() where TServiceType : IService;

      IServerCertificateValidationHandler GetValidationHandlerForCurrentServer();
   }

   public interface CisConnectionService : CisConnectionServiceBase
   {
      char[] SessionId { get; }

      /// <summary>
      /// There are four ways to log in: a user and password, an existing session secret, a raw SSO
      /// token with the private key it belongs to, or a SAML security context. The last two take
      /// the full vAPI service URL instead of a server and port.
      /// </summary>
      void Login(string serverUrl, int port, string user, System.Security.SecureString password, IServerCertificateValidationHandler certificateValidationCallback);

      void Login(string serverUrl, int port, string sessionSecret, IServerCertificateValidationHandler certificateValidationCallback);

      void Login(Uri vapiServiceUrl, System.Xml.XmlElement rawSsoToken, System.Security.Cryptography.AsymmetricAlgorithm privateKey, IServerCertificateValidationHandler certificateValidationCallback);

      void Login(Uri vapiServiceUrl, SamlSecurityContext samlSecurityContext, IServerCertificateValidationHandler certificateValidationCallback);
   }

   public interface ServerApi
   {
      /// <summary>
      /// The operation is identified by service id and operation id. Its arguments go in as a
      /// single vAPI data value, input.
      /// </summary>
      MethodResult InvokeOperation(string serviceId, string operationId, IDataValue input);
   }

   public interface ApiMetadataManager
   {
      /// <summary>
      /// Starts loading the metadata; the queries wait for it.
      /// </summary>
      void StartMetadataUpdate();

      IEnumerable<string> GetServiceTypeIds();

      ServiceInfo GetServiceDefinition(string serviceTypeId);

      IEnumerable<string> GetStructureTypeIds();

      StructureInfo GetStructureDefinition(string structureTypeId);

      EnumerationInfo GetEnumerationDefinition(string enumerationTypeId);

      string GetOperationResultDiscriminatorFieldName(OperationInfo operationInfo);

      string GetStructureTypeDiscriminatorFieldName(string structureTypeId);

      /// <summary>
      /// Maps a discriminator value back to a structure type id.
      /// GetStructureTypeDiscriminatorFieldName and GetInheritorsDiscriminatedByValues give the
      /// field name and the values on the other side of that mapping.
      /// </summary>
      string GetStructureTypeId(string discriminatedByValue);

      string[] GetInheritorsDiscriminatedByValues(string structureTypeId);

      /// <summary>
      /// Takes one or more restriction maps through params and yields the structure type ids they
      /// allow.
      /// </summary>
      IEnumerable<string> GetAllowedStructureTypes(params Dictionary<string, ElementMap>[] restrictionsMetaData);
   }

   public interface BindingTypeManager
   {
      PSObject GetCisService(string serviceId);

      PSObject CreateDynamicStructureBinding();

      PSObject CreateStructureBinding(StructureInfo structDefinition);

      PSObject CreateStructureBinding(StructValue structValue);

      /// <summary>
      /// Type here is the vAPI metamodel Type named by the using alias at the top of the file, not
      /// System.Type.
      /// </summary>
      Type SelectConcreteTypeForExample(params Dictionary<string, ElementMap>[] restrictions);
   }

   /// <summary>
   /// Converts between shell values and the API's data, and runs operations for the service objects.
   /// </summary>
   public interface InvocationHandler
   {
      object ConvertToBindingValue(ConstantInfo constantInfo);

      object PSCreateParameterInstanceInvocationHandler(object senderInfo, object[] userParameters);

      object PSMethodInvocationHandler(object senderInfo, object[] userParameters);

      /// <summary>
      /// Only the exception is required. Note that the defaults here are severity Major and
      /// category NotSpecified, while CisException's own constructor defaults to Error severity.
      /// </summary>
      CisException ConvertServerException(Exception serverInvocationException, string errorId = null, string message = null,
         VimExceptionSeverity severity = VimExceptionSeverity.Major, ErrorCategory errorCategory = ErrorCategory.NotSpecified,
         object targetObject = null, string recommendedAction = null);
   }
}
