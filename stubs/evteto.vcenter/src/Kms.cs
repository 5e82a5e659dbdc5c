// Stand-in for the maker's vCenter vAPI binding of the key providers: StubFactory builds ProvidersStub,
// which invokes the operations through the vAPI runtime stub, so the CIS server stand-in answers them.
using System.Collections.Generic;
using EvteTo.Vcenter.Server;
using evteto.vapi.bindings;
using evteto.vapi.bindings.client;
using evteto.vapi.core;
using evteto.vapi.metadata.metamodel;
using evteto.vapi.std;

namespace evteto.vcenter.crypto_manager.kms
{
   public interface Providers : IService
   {
      /// <summary>
      /// Only get and update are offered in this stub; the service also lists, creates and deletes
      /// key providers.
      /// </summary>
      ProvidersTypes.Info Get(string provider, InvocationConfig config = null);
      void Update(string provider, ProvidersTypes.UpdateSpec spec, InvocationConfig config = null);
   }

   public static class ProvidersTypes
   {
      public class Health : ApiEnum<Health.Values>
      {
         public enum Values { NONE, OK, WARNING, ERROR }
         public Health(Values value) : base(value) { }
      }

      public class Constraints
      {
         private bool tpm_required;
         public bool GetTpmRequired() => tpm_required;
      }

      public class NativeProviderInfo
      {
         private string key_id;
         public string GetKeyId() => key_id;
      }

      public class Info
      {
         private Health health;
         private List<LocalizableMessage> details;
         private NativeProviderInfo native_info;
         private Constraints constraints;
         public Health GetHealth() => health;
         public List<LocalizableMessage> GetDetails() => details;
         public NativeProviderInfo GetNativeInfo() => native_info;
         public Constraints GetConstraints() => constraints;
      }

      public class NativeProviderUpdateSpec
      {
         private string key_id;
         public void SetKeyId(string keyId) => key_id = keyId;
      }

      public class UpdateSpec
      {
         private NativeProviderUpdateSpec native_spec;
         public void SetNativeSpec(NativeProviderUpdateSpec nativeSpec) => native_spec = nativeSpec;
      }
   }

   public class ProvidersStub : Stub, Providers
   {
      public const string ServiceId = KeyProviderServer.ServiceId;
      static ProvidersStub() => KeyProviderServer.Serve();
      public ProvidersStub(IApiProvider provider, ITypeConverter converter, IStubConfiguration config) : base(provider, converter, config) { }
      public ProvidersTypes.Info Get(string provider, InvocationConfig config = null) => Invoke<ProvidersTypes.Info>(ServiceId, "get", config, ("provider", provider));
      public void Update(string provider, ProvidersTypes.UpdateSpec spec, InvocationConfig config = null) => Invoke<object>(ServiceId, "update", config, ("provider", provider), ("spec", spec));
   }
}
