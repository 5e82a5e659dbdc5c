using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.ComponentManagement
{
   /// <summary>
   /// Names a service a component provides or requires.
   /// </summary>
   [Serializable]
   public class ServiceDescriptor
   {
      public ServiceDescriptor()
      {
      }

      public ServiceDescriptor(string name)
      {
         Name = name;
      }

      public string Name { get; set; }
   }

   /// <summary>
   /// Names a service of another component that a component extends.
   /// </summary>
   [Serializable]
   public class ExtendedServiceDescriptor : ServiceDescriptor
   {
   }

   [Serializable]
   public class SnapinVersionImpl : SnapinVersion
   {
      public SnapinVersionImpl()
      {
      }

      public SnapinVersionImpl(string name, string description, Version version)
      {
         Name = name;
         Description = description;
         Version = version;
      }

      public string Name { get; set; }

      public string Description { get; set; }

      public Version Version { get; set; }
   }
}
