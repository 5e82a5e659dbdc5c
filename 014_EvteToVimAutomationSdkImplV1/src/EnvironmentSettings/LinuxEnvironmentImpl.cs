using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings
{
   /// <summary>
   /// Linux flavour of the environment; the base constructor hooks process exit, and this one
   /// supplies the Linux folder paths.
   /// </summary>
   internal class LinuxEnvironmentImpl : BaseEnvironmentImpl
   {
      public LinuxEnvironmentImpl() : base()
      {
         // Folder is set here because the base class only declares it with a protected setter.
         Folder = new LinuxSpecialFoldersImpl();
      }

      #region SpecialFolders Implementation

      /// <summary>
      /// Implements the <see cref="SpecialFolders"/> interface for
      /// Linux, where the <see cref="AllUserFolder"/> is located in a
      /// different directory only the superuser has write access to.
      /// </summary>
      internal class LinuxSpecialFoldersImpl : SpecialFolders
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
            // Common is a fixed system path, while the per-user and all-user locations come from
            // SettingsManager for the Linux platform id.
            switch (folder)
            {
               case SpecialFolder.CommonApplicationData:
                  return "/var/opt/";
               case SpecialFolder.AllUsersSettings:
                  return SettingsManager.GetAllUserSettingsLocation(OSPlatformID.Linux);
               case SpecialFolder.UserSettings:
                  return SettingsManager.GetUserSettingsLocation(OSPlatformID.Linux);
               default:
                  // Any SpecialFolder value not listed above ends here, so adding a member to the
                  // enum needs a case in each platform class.
                  throw new NotSupportedException("Unknown Folder requested: " + folder.ToString());
            }
         }
      }

      #endregion

   }
}
