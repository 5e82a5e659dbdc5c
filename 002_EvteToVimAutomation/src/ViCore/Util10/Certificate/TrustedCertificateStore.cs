/*
 * Keeps host and thumbprint exceptions that let a certificate be accepted despite validation
 * errors, in three places. These are an in-memory session list, a CSV file under the user settings
 * folder, and one under the common application data folder. Writing to either file also adds the
 * record to the session list, and adding for all users also writes the user file.
 * HasCertificateException checks the session list, then the user file, then the common file, and
 * stops at the first match. Reads and appends of the files within this process go through a single
 * lock object.
 */
using System;
using System.IO;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
      public static class TrustedCertificateStore
      {
         // ReSharper disable once InconsistentNaming
         private const string FILENAME = "SslCertificateExceptions.csv";

         private static readonly string DIRECTORY = Path.Combine("EvteTo", "PowerCLI");

         /// <summary>
         /// Both folders are resolved once, when the type is first used, so later changes to the
         /// environment's folders are not picked up.
         /// </summary>
         private static readonly string USER_DIR = Path.Combine(CoreServiceFactory.CoreService.Environment.Folder.Get(SpecialFolder.UserSettings), DIRECTORY);
         private static readonly string ALL_USERS_DIR = Path.Combine(CoreServiceFactory.CoreService.Environment.Folder.Get(SpecialFolder.CommonApplicationData), DIRECTORY);

         private static object fileLockObject = new object();



         public static void AddSessionCertificateException(string host,string certificateThumbprint)
         {
            SessionCertificateExceptionStore.AddException(host,certificateThumbprint);
         }

         /// <summary>
         /// Duplicates are allowed by default, so repeated calls append the same line again.
         /// </summary>
         public static void AddUserCertificateException(string host, string certificateThumbprint)
         {
            AddUserCertificateException(host,certificateThumbprint,true);
         }

         public static void AddUserCertificateException(string host, string certificateThumbprint,bool allowDuplicates)
         {
            WriteCertificateException(host,certificateThumbprint,USER_DIR,allowDuplicates);
         }

         public static void AddCertificateExceptionForAllUsers(string host, string certificateThumbprint)
         {
            AddCertificateExceptionForAllUsers(host, certificateThumbprint, true);
         }

         /// <summary>
         /// The user file is always written with duplicates allowed; allowDuplicates applies only
         /// to the common file.
         /// </summary>
         public static void AddCertificateExceptionForAllUsers(string host, string certificateThumbprint, bool allowDuplicates)
         {
            //If adding for all users should always add for current user also.
            AddUserCertificateException(host,certificateThumbprint);
            WriteCertificateException(host, certificateThumbprint, ALL_USERS_DIR, allowDuplicates);
         }

         public static bool HasCertificateException(string host, string certificateThumbprint)
         {
            var hasException = false;
            var record = CertificateExceptionRecord.CreateRecord(host, certificateThumbprint);

            // A match in the session list avoids any file access.
            hasException = SessionCertificateExceptionStore.HasException(record);

            if (!hasException)
            {
               var userDirFilename = Path.Combine(USER_DIR, FILENAME);
               var commonDirFileName = Path.Combine(ALL_USERS_DIR, FILENAME);
               lock (fileLockObject)
               {
                  if (File.Exists(userDirFilename))
                  {
                     hasException = HasFileException(record, userDirFilename);
                  }
               }

               lock (fileLockObject)
               {
                  if (!hasException && File.Exists(commonDirFileName))
                  {
                     hasException = HasFileException(record, commonDirFileName);
                  }
               }
            }

            return hasException;
         }

         private static void WriteCertificateException(string host, string certificateThumbprint, string dir, bool allowDuplicates)
         {
            // The session entry is added before any directory or file work, so it exists even if
            // creating the folder or writing the file throws.
            var record = SessionCertificateExceptionStore.AddException(host,certificateThumbprint); //add to session so we get faster access than access to IO
            Directory.CreateDirectory(dir);
            var fullPath = Path.Combine(dir, FILENAME);


            lock (fileLockObject)
            {
               // With allowDuplicates false, the file is scanned first; a missing file counts as
               // having no record.
               if (allowDuplicates || !RecordExists(record, fullPath))
               {
                  WriteFileRecord(record, fullPath);
               }
            }
         }

         private static bool RecordExists(string record,string file)
         {
            var hasException = false;

            if (File.Exists(file))
            {
               hasException = HasFileException(record,file);
            }

            return hasException;
         }

         /// <summary>
         /// Compares whole trimmed lines with the record using ordinal equality, so matching is
         /// exact and case-sensitive: "srv,AB12" does not match "SRV,AB12".
         /// </summary>
         private static bool HasFileException(string record,string file)
         {
            var hasException = false;
            using (Stream excepStream =
               new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader sr = new StreamReader(excepStream))
               while (!hasException && !sr.EndOfStream)
                  if (string.Equals(sr.ReadLine().Trim(), record))
                  {
                     hasException = true;
                     break;
                  }

            return hasException;
         }

         private static void WriteFileRecord(string record, string file)
         {
            // Append mode creates the file if it is missing, and FileShare.None blocks any other
            // open of the file while the line is written.
            using (Stream excepStream = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.None))
            using (StreamWriter sw = new StreamWriter(excepStream))
               sw.WriteLine(record);
         }
      }
   }
