using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings
{
   using EvteTo.VimAutomation.Sdk.Util10;

   /// <summary>
   /// macOS flavour of the environment; it differs from Linux only in the folder paths it reports.
   /// </summary>
   internal class MacOsEnvironmentImpl : BaseEnvironmentImpl
   {
      public MacOsEnvironmentImpl() : base()
      {
         // Folder is set here because the base class only declares it with a protected setter.
         Folder = new MacOsSpecialFoldersImpl();
      }

      #region SpecialFolders Implementation

      /// <summary>
      /// Implements the <see cref="SpecialFolders"/> interface for
      /// OS X, where the <see cref="AllUserFolder"/> is located in a
      /// different directory only the superuser has write access to.
      /// </summary>
      internal class MacOsSpecialFoldersImpl : SpecialFolders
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
            // Common is a fixed system path, while the settings locations come from
            // SettingsManager for the OsX platform id.
            switch (folder)
            {
               case SpecialFolder.CommonApplicationData:
                  return "/Library/Preferences/";
               case SpecialFolder.AllUsersSettings:
                  return SettingsManager.GetAllUserSettingsLocation(OSPlatformID.OSX);
               case SpecialFolder.UserSettings:
                  return SettingsManager.GetUserSettingsLocation(OSPlatformID.OSX);
               default:
                  // A SpecialFolder value with no case here throws, so a new enum member needs a
                  // case in every platform class.
                  throw new NotSupportedException("Unknown Folder requested: " + folder.ToString());
            }
         }
      }

      #endregion

   }
}
