using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10.Surrogate;

namespace EvteTo.VimAutomation.Cis.Core.Types.V1.StringWrapper
{
   /// <summary>
   /// Base of the CIS string wrappers; the commands component registers each StringWrapper... class
   /// of this namespace for the interface its name ends with.
   /// </summary>
   public class StringWrapperImpl : Sdk.Util10.Surrogate.StringWrapperImpl
   {
      public StringWrapperImpl(string str) : base(str)
      {
      }
   }

   /// <summary>
   /// A server name typed where a CisServer is expected; the core service resolves it by name.
   /// </summary>
   public class StringWrapperCisServer : StringWrapperVIConnection, CisServer
   {
      public StringWrapperCisServer(string str) : base(str)
      {
      }

      public int RefCount => throw new NotImplementedException();

      public int? Port => throw new NotImplementedException();

      public PSObject CisResource => throw new NotImplementedException();

      public PSObject CisResourceState => throw new NotImplementedException();
   }
}
