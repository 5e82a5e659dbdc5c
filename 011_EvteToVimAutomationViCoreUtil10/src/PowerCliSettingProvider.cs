using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public enum PowerCliSettingScope
   {
      User,
      Machine
   }

   public static class PowerCliSettingProvider
   {
      private const Int32 LockTimeoutMilliseconds = 2000;
      private const string SettingsElementName = "Settings";
      private const string SettingElementName = "Setting";
      private const string SettingNameAttributeName = "Name";
      private const string SettingValueAttributeName = "Value";

      private const string SettingsXPath = "/" + SettingsElementName;
      private const string SettingElementsXPath = "/" + SettingsElementName + "/" + SettingElementName;

      private static XmlDocument _document;
      private static readonly string XmlDocumentFilePath;
      private static readonly string LockFilePath;
      private static FileStream _lockStream;

      static PowerCliSettingProvider()
      {
         string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
         XmlDocumentFilePath = Path.Combine(appDataFolder, @"EvteTo\PowerCLI\PowerCLI_Settings.xml");
         LockFilePath = Path.Combine(appDataFolder, @"EvteTo\PowerCLI\lock");
      }

      public static string GetSettingValue(string settingName, PowerCliSettingScope scope)
      {
         try
         {
            LockForRead(); 
            string value = GetPropertyValue(settingName, scope);
            return value;
         }
         finally
         {
            Unlock();
         }
      }

      private static void LockForRead()
      {
         // Better to lock [read/write(not shared)] than nothing to avoid scenario - one user is reading and 
         // another one is writing. To overcome this we could use a Mutex but this would require elevation.
         InitializeLockFile();
         var lockFileStartTime = DateTime.Now;
         bool locked = false;
         while (!locked)
         {
            if (DateTime.Now > lockFileStartTime.AddMilliseconds(LockTimeoutMilliseconds))
            {
               throw new TimeoutException("Couldn't lock the file in the specified time frame.");
            }

            try
            {
               _lockStream = new FileStream(LockFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
               locked = true;
            }
            catch { } // Wait for the lock
         }
      }

      private static void InitializeLockFile()
      {
         if (!File.Exists(LockFilePath))
         {
            var lockFile = new FileInfo(LockFilePath);

            // Directory creation is needed for a clean install. 
            if (lockFile.Directory != null && !lockFile.Directory.Exists)
            {
               lockFile.Directory.Create();
            }

            using (lockFile.Create())
            {

            }

            // Set once, by the file's creator: other users may not change its permissions.
            SetAccessRights(LockFilePath);
         }
      }
      

      private static void LockForWrite()
      {
         // Better to lock [read/write(not shared)] than nothing to avoid scenario - one user is reading and 
         // another one is writing. To overcome this we could use a Mutex but this would require elevation.
         InitializeLockFile();
         var lockFileStartTime = DateTime.Now;
         bool locked = false;
         while (!locked)
         {
            if (DateTime.Now > lockFileStartTime.AddMilliseconds(LockTimeoutMilliseconds))
            {
               throw new TimeoutException("Couldn't lock the file in the specified time frame.");
            }

            try
            {
               _lockStream = new FileStream(LockFilePath, FileMode.Open, FileAccess.Write, FileShare.None);
               locked = true;
            }
            catch { } // Wait for the lock
         }
      }

      private static void Unlock()
      {
         if (_lockStream != null)
         {
            _lockStream.Close();
         }
      }

      public static void SetSettingValue(string settingName, PowerCliSettingScope scope, string value)
      {
         try
         {
            LockForWrite();
            SetPropertyValue(settingName, scope, value);
         }
         finally
         {
            Unlock();
         }
      }

      private static string GetPropertyValue(string setting, PowerCliSettingScope scope)
      {
         string value = null;

         try
         {
            InitializeXmlDocument();
            XmlElement settingElement = GetSettingElement(setting, scope);

            if (settingElement != null)
            {
               value = settingElement.Attributes[SettingValueAttributeName].Value;
            }
         }
         catch { }

         return value;
      }

      private static void SetPropertyValue(string name, PowerCliSettingScope scope, string value)
      {
         try
         {
            InitializeXmlDocument();
            XmlElement settingElement = GetSettingElement(name, scope);

            if (settingElement != null)
            {
               settingElement.Attributes[SettingValueAttributeName].Value = value;
            }
            else
            {
               var newSettingElement = _document.CreateElement(SettingElementName);

               var fullSettingName = name + GetScopeSuffix(scope);
               var settingNameAttribute = _document.CreateAttribute(SettingNameAttributeName);
               settingNameAttribute.Value = fullSettingName;
               newSettingElement.Attributes.Append(settingNameAttribute);

               var settingValueAttribute = _document.CreateAttribute(SettingValueAttributeName);
               settingValueAttribute.Value = value;
               newSettingElement.Attributes.Append(settingValueAttribute);

               _document.SelectSingleNode(SettingsXPath).AppendChild(newSettingElement);
            }

            SaveSettingsDocument();
         }
         catch { }
      }

      private static void SaveSettingsDocument()
      {
         InitializeSettingsFile(); // To prevent exception if the setting file is manually deleted while the Powercli is still running

         _document.Save(XmlDocumentFilePath);
      }

      private static void InitializeSettingsFile()
      {
         var directory = System.IO.Path.GetDirectoryName(XmlDocumentFilePath);
         if (!Directory.Exists(directory))
         {
            Directory.CreateDirectory(directory);
         }

         if (!File.Exists(XmlDocumentFilePath))
         {
            using (File.CreateText(XmlDocumentFilePath)) { }            
            SetAccessRights(XmlDocumentFilePath);
         }
      }

      private static void SetAccessRights(string filePath)
      {
         // Grant everyone read and write access to the settings file.
         var fileInfo = new FileInfo(filePath);
         FileSecurity accessControl = fileInfo.GetAccessControl();
         FileSystemAccessRule everyone = null;

         // Check if the file already contains an access rule granting everyone access - if it does then remove that rule.
         foreach (FileSystemAccessRule accessRule in accessControl.GetAccessRules(true, true, typeof(NTAccount)))
         {
            if (accessRule.IdentityReference.Value.ToLower() == "everyone")
            {
               everyone = accessRule;
            }
         }

         if (everyone != null)
         {
            accessControl.RemoveAccessRule(everyone);
         }

         // Create a new access rule granting everyone read and write access and assign it to the File.
         SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
         accessControl.AddAccessRule(new FileSystemAccessRule(sid, FileSystemRights.Read | FileSystemRights.Write, AccessControlType.Allow));
         fileInfo.SetAccessControl(accessControl);
      }

      private static XmlElement GetSettingElement(string setting, PowerCliSettingScope scope)
      {
         string fullSettingName = setting + GetScopeSuffix(scope);
         XmlNodeList settingNodes = _document.SelectNodes(SettingElementsXPath);
         if (settingNodes == null)
         {
            return null;
         }

         foreach (XmlNode settingNode in settingNodes)
         {
            var settingElement = settingNode as XmlElement;
            if (settingElement != null && settingElement.HasAttribute(SettingNameAttributeName) &&
                settingElement.GetAttribute(SettingNameAttributeName) == fullSettingName)
            {
               return settingElement;
            }
         }

         return null;
      }

      private static string GetScopeSuffix(PowerCliSettingScope scope)
      {
         string scopeSuffix = "_" + scope;

         // For backward compatibility user scope suffix is set to Domain Name\Username.
         if (scope == PowerCliSettingScope.User)
         {
            var windowsIdentity = WindowsIdentity.GetCurrent();
            var username = windowsIdentity != null ? windowsIdentity.Name : "";
            scopeSuffix = scopeSuffix + "_" + username;
         }

         return scopeSuffix;
      }

      private static void InitializeXmlDocument()
      {
         if (_document == null)
         {
            _document = new XmlDocument();
            _document.XmlResolver = null;

            try
            {
               if (File.Exists(XmlDocumentFilePath))
               {
                  _document.Load(XmlDocumentFilePath);
               }
            }
            catch { }

            // In case the settings file is corrupted (manually or otherwise).
            if (!ValidateDocument(_document))
            {
               if (File.Exists(XmlDocumentFilePath))
               {
                  File.Delete(XmlDocumentFilePath);
               }               
               _document = new XmlDocument();
               _document.XmlResolver = null;
            }


            // If the document was initialized but didn't contain settings create the Settings node only
            if (_document.SelectSingleNode(SettingsXPath) == null)
            {
               var settingsNode = _document.CreateElement(SettingsElementName);
               _document.AppendChild(settingsNode);
            }
         }
      }

      private static bool ValidateDocument(XmlDocument document)
      {
         // Check if the document contains the required parent Settings node.
         bool documentValid = document.SelectSingleNode(SettingsXPath) != null;
         return documentValid;
      }
   }
}
