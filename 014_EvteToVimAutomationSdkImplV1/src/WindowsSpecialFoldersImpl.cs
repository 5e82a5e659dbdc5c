/*
 * Maps SpecialFolder values to Windows paths. Only AppData is supported, resolved to the
 * machine-wide common application data folder, and any other value throws NotSupportedException.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
   internal class WindowsSpecialFoldersImpl : SpecialFolders
   {
      public string Get(SpecialFolder folder)
      {
         if (folder == SpecialFolder.AppData)
         {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
         }
         throw new NotSupportedException("Unknown Folder requested: " + folder);
      }
   }
}
