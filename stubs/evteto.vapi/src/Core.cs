// Stand-in for the maker's vAPI runtime: providers, execution and security contexts, binding stubs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Xml;
using evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.core;
using evteto.vapi.data;

namespace evteto.vapi.core
{
   public interface IApiProvider
   {
      Task<MethodResult> InvokeAsync(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null);
   }

   public class MethodResult
   {
      public MethodResult(IDataValue output, ErrorValue error) { Output = output; Error = error; }
      public static MethodResult NewResult(IDataValue output) => new MethodResult(output, null);
      public static MethodResult NewErrorResult(ErrorValue error) => new MethodResult(null, error);
      public IDataValue Output { get; }
      public ErrorValue Error { get; }
      public bool Success => Error == null;
   }

   public class ApplicationContext : Dictionary<string, string> { }

   public class ExecutionContext
   {
      // The two name pairs are the runtime's older and newer argument names for the same values.
      public ExecutionContext(ApplicationContext applicationContext = null, SecurityContext securityContext = null,
         ApplicationContext applicationData = null, SecurityContext securityCtx = null)
      {
         ApplicationData = applicationContext ?? applicationData;
         ExecSecurityContext = securityContext ?? securityCtx;
      }

      public ApplicationContext ApplicationData { get; }
      public SecurityContext ExecSecurityContext { get; }

      public class SecurityContext
      {
         public const string AUTHENTICATION_SCHEME_ID = "schemeId";
         private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
         public object GetProperty(string key) => _properties.TryGetValue(key, out var value) ? value : null;
         public void SetProperty(string key, object value) => _properties[key] = value;
      }
   }
}

namespace evteto.vapi.security
{
   public static class StdSecuritySchemes
   {
      public const string USER_PASS = "com.evteto.vapi.std.security.user_pass";
      public const string SESSION_ID = "com.evteto.vapi.std.security.session_id";
      public const string OAUTH = "com.evteto.vapi.std.security.oauth";
      public const string SAML_BEARER_TOKEN = "com.evteto.vapi.std.security.saml_bearer_token";
   }

   public class UserPassSecurityContext : ExecutionContext.SecurityContext
   {
      public const string USER_KEY = "userName";
      public const string PASSWORD_KEY = "password";

      public UserPassSecurityContext(string user, char[] password)
      {
         SetProperty(AUTHENTICATION_SCHEME_ID, StdSecuritySchemes.USER_PASS);
         SetProperty(USER_KEY, user);
         SetProperty(PASSWORD_KEY, password == null ? null : new string(password));
      }
   }

   public class SessionSecurityContext : ExecutionContext.SecurityContext
   {
      public const string SESSION_ID_KEY = "sessionId";

      public SessionSecurityContext(string sessionId)
      {
         SetProperty(AUTHENTICATION_SCHEME_ID, StdSecuritySchemes.SESSION_ID);
         SetProperty(SESSION_ID_KEY, sessionId);
      }

      public SessionSecurityContext(char[] sessionId) : this(sessionId == null ? null : new string(sessionId)) { }

      public string SessionId => (string)GetProperty(SESSION_ID_KEY);
   }

   public class OAuthSecurityContext : ExecutionContext.SecurityContext
   {
      public const string ACCESS_TOKEN = "accessToken";

      public OAuthSecurityContext(char[] accessToken)
      {
         SetProperty(AUTHENTICATION_SCHEME_ID, StdSecuritySchemes.OAUTH);
         SetProperty(ACCESS_TOKEN, accessToken == null ? null : new string(accessToken));
      }
   }

}

namespace evteto.vapi.dsig
{
   public class SamlTokenSecurityContext : ExecutionContext.SecurityContext
   {
      public const string SAML_TOKEN = "samlToken";

      /// <summary>
      /// The privateKey argument is ignored in this stub: the context keeps only the scheme id and
      /// the token, so nothing is signed with the key.
      /// </summary>
      public SamlTokenSecurityContext(util.security.SamlToken token, AsymmetricAlgorithm privateKey = null)
      {
         SetProperty(AUTHENTICATION_SCHEME_ID, security.StdSecuritySchemes.SAML_BEARER_TOKEN);
         SetProperty(SAML_TOKEN, token);
      }
   }
}

namespace evteto.vapi.util.security
{
   public class SamlToken
   {
      public SamlToken(XmlElement token) { Token = token; }
      public XmlElement Token { get; }
   }
}

namespace evteto.vapi.bindings.client
{
   public class InvocationConfig
   {
      public InvocationConfig(ExecutionContext executionContext = null) { ExecutionContext = executionContext; }
      public ExecutionContext ExecutionContext { get; }
   }
}

namespace evteto.vapi.bindings
{
   /// <summary>Marks a service binding that a <see cref="StubFactory"/> can create.</summary>
   public interface IService { }

   public interface IStubConfiguration
   {
      ExecutionContext.SecurityContext GetSecurityContext();
   }

   public class StubConfiguration : IStubConfiguration
   {
      private ExecutionContext.SecurityContext _securityContext;
      public ExecutionContext.SecurityContext GetSecurityContext() => _securityContext;
      public void SetSecurityContext(ExecutionContext.SecurityContext securityContext) => _securityContext = securityContext;
   }

   /// <summary>
   /// Creates the stub of a service binding: for an interface I it is the class IStub beside it,
   /// built with (IApiProvider, ITypeConverter, IStubConfiguration).
   /// </summary>
   public class StubFactory
   {
      private readonly IApiProvider _apiProvider;
      private readonly ITypeConverter _converter;

      public StubFactory(IApiProvider apiProvider, ITypeConverter converter = null)
      {
         _apiProvider = apiProvider;
         _converter = converter ?? new TypeConverter(true);
      }

      public T CreateStub<T>(IStubConfiguration config = null) where T : IService
      {
         var type = typeof(T);
         var stubType = type.IsInterface ? type.Assembly.GetType(type.FullName + "Stub", true) : type;
         return (T)Activator.CreateInstance(stubType, _apiProvider, _converter, config);
      }
   }

   /// <summary>Base of the generated service stubs: invokes an operation and converts its result.</summary>
   public abstract class Stub : IService
   {
      private readonly IApiProvider _apiProvider;
      private readonly ITypeConverter _converter;
      private readonly IStubConfiguration _config;

      protected Stub(IApiProvider apiProvider, ITypeConverter converter, IStubConfiguration config)
      {
         _apiProvider = apiProvider;
         _converter = converter;
         _config = config;
      }

      protected T Invoke<T>(string serviceId, string operationId, InvocationConfig invocationConfig, params (string Name, object Value)[] input)
      {
         // This stub blocks on the task's Result, so any failure, including the Error thrown for
         // an unsuccessful result, reaches the caller wrapped in an AggregateException rather than
         // thrown directly.
         return InvokeAsync<T>(serviceId, operationId, invocationConfig, input).Result;
      }

      protected async Task<T> InvokeAsync<T>(string serviceId, string operationId, InvocationConfig invocationConfig, params (string Name, object Value)[] input)
      {
         var inputValue = new StructValue(BuiltInDataFactory.OPERATION_INPUT_STRUCT_NAME);
         foreach (var field in input)
         {
            if (field.Value != null)
            {
               inputValue.SetField(field.Name, _converter.ConvertToVapi(field.Value, BindingsUtil.ExtractBindingType(field.Value.GetType())));
            }
         }

         var context = invocationConfig?.ExecutionContext ?? new ExecutionContext(null, _config?.GetSecurityContext());
         var result = await _apiProvider.InvokeAsync(serviceId, operationId, inputValue, context);
         if (!result.Success)
         {
            throw exception.Error.FromErrorValue(result.Error);
         }

         return typeof(T) == typeof(object) || result.Output == null
            ? default(T)
            : _converter.ConvertToCSharp<T>(result.Output, BindingsUtil.ExtractBindingType(typeof(T)));
      }
   }
}

namespace evteto.vapi.std
{
   public class LocalizableMessage
   {
      private string id;
      private string default_message;
      private string localized;
      public string GetId() => id;
      public string GetDefaultMessage() => default_message;
      public string GetLocalized() => localized;
   }

   public class ID
   {
      public ID(string value) { Value = value; }
      public string Value { get; }
      public override string ToString() => Value;
   }

   public class Secret
   {
      public Secret(string value) { Value = value; }
      public string Value { get; }
   }
}

namespace evteto.vapi.exception
{
   /// <summary>A standard error a service reported, thrown by the binding stubs.</summary>
   public class Error : Exception
   {
      public Error(ErrorValue value) : base(value.Name + ": " + value.GetList("messages")?.Values
         .OfType<StructValue>().Select(m => m.GetString("default_message")).FirstOrDefault())
      {
         ErrorValue = value;
      }

      public ErrorValue ErrorValue { get; }

      public static Error FromErrorValue(ErrorValue value) =>
         value.Name == std.errors.Unauthenticated.NAME ? new std.errors.Unauthenticated(value) : new Error(value);
   }
}

namespace evteto.vapi.std.errors
{
   public class Unauthenticated : exception.Error
   {
      public const string NAME = "com.evteto.vapi.std.errors.unauthenticated";
      public Unauthenticated(ErrorValue value) : base(value) { }
   }
}

namespace evteto.cis
{
   /// <summary>The session service: a session is created from a credential context and read or
   /// deleted with its secret.</summary>
   public interface Session : IService
   {
      char[] Create(object progress = null, InvocationConfig config = null);
      SessionTypes.Info Get(object progress = null, InvocationConfig config = null);
      void Delete(object progress = null, InvocationConfig config = null);
   }

   public static class SessionTypes
   {
      public class Info
      {
         private string user;
         private DateTime created_time;
         public string GetUser() => user;
         public DateTime GetCreatedTime() => created_time;
      }
   }

   public class SessionStub : Stub, Session
   {
      public const string ServiceId = "com.evteto.cis.session";
      public SessionStub(IApiProvider provider, ITypeConverter converter, IStubConfiguration config) : base(provider, converter, config) { }
      /// <summary>
      /// The progress argument is ignored by each operation of this stub, and the session secret
      /// arrives as a string before it is copied into a character array.
      /// </summary>
      public char[] Create(object progress = null, InvocationConfig config = null) => Invoke<string>(ServiceId, "create", config).ToCharArray();
      public SessionTypes.Info Get(object progress = null, InvocationConfig config = null) => Invoke<SessionTypes.Info>(ServiceId, "get", config);
      public void Delete(object progress = null, InvocationConfig config = null) => Invoke<object>(ServiceId, "delete", config);
   }
}

namespace evteto.vapi.bindings
{
   /// <summary>The provider the stubs of a connection share; it hands each call to the wrapped provider.</summary>
   public class ApiProviderStubImpl : IApiProvider
   {
      private readonly IApiProvider _apiProvider;
      public ApiProviderStubImpl(IApiProvider apiProvider) { _apiProvider = apiProvider; }

      public Task<MethodResult> InvokeAsync(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null) =>
         _apiProvider.InvokeAsync(serviceId, operationId, input, ctx, asyncContext);

      /// <summary>
      /// This stub runs the call synchronously by blocking on the wrapped provider's task, so
      /// failures surface wrapped in an AggregateException.
      /// </summary>
      public MethodResult Invoke(string serviceId, string operationId, IDataValue input, ExecutionContext ctx, object asyncContext = null) =>
         InvokeAsync(serviceId, operationId, input, ctx, asyncContext).Result;
   }
}
