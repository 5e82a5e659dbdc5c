using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings
{
   /// <summary>
   /// Implements the <see cref="SpecialFolders"/> interface for
   /// Windows, where the <see cref="Common"/> folder is located in the
   /// common application data directory.
   /// </summary>
   internal class WindowsSpecialFoldersImpl : SpecialFolders
   {
      /// <summary>
      /// Gets the path to the specified special folder.
      /// </summary>
      /// <param name="folder">The folder to return.</param>
      /// <returns>Returns the path to the requested folder.</returns>
      /// <exception cref="NotSupportedException">
      /// Thrown when the requested folder is not known.
      /// </exception>
      public string Get(SpecialFolder folder)
      {
         // Common maps to the machine-wide application data folder; the settings locations come
         // from SettingsManager.
         switch (folder)
         {
            case SpecialFolder.CommonApplicationData:
               return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            case SpecialFolder.AllUsersSettings:
               return SettingsManager.GetAllUserSettingsLocation(OSPlatformID.Windows);
            case SpecialFolder.UserSettings:
               return SettingsManager.GetUserSettingsLocation(OSPlatformID.Windows);
            default:
               // A SpecialFolder value with no case here throws, so a new enum member needs a case
               // in each platform class.
               throw new NotSupportedException("Unknown Folder requested: " + folder.ToString());
         }
      }
   }
}
