/*
 * Root interop faces of the core module. The object face joins the core and named faces with the
 * SDK's object face, and the server face joins the core face with the public server type.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
   public interface NamedObjectInterop : EvteTo.VimAutomation.Sdk.Interop.V1.NamedObjectInterop
   {
   }

   public interface VIObjectInterop : VIObjectCoreInterop, NamedObjectInterop, EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectInterop
   {
   }

   public interface VIServerInterop : VIObjectCoreInterop, Types.V1.VIServer
   {
   }

   public interface VISamlSecurityContextInterop
   {
   }

   public interface DescriptionInterop
   {
   }

   public interface PowerCLIConfigurationInterop
   {
   }

   public interface PowerCLIVersionInterop
   {
   }

   public interface AdvancedSettingInterop
   {
   }
}
