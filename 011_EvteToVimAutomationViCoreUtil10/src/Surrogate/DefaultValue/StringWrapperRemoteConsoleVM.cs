/*
 * Wraps a string as a RemoteConsoleVM through the StringWrapperImpl constructor. Uid, Id and both
 * Name implementations throw NotImplementedException when read.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.VM;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperRemoteConsoleVM : StringWrapperImpl, RemoteConsoleVM
   {
      public StringWrapperRemoteConsoleVM(string str) : base(str)
      {
      }

      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Id of a VM.
      /// </summary>
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// With two explicit Name implementations, Name exists only when the object is viewed as a
      /// VIObject or a NamedObject.
      /// </summary>
      string VIObject.Name
      {
         get { throw new NotImplementedException(); }
      }

      string NamedObject.Name
      {
         get { throw new NotImplementedException(); }
      }
   }
}
