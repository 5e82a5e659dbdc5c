/*
 * Records and looks up host/thumbprint certificate exceptions at three levels: the in-memory
 * session store, a CSV file in the user's application data folder, and one in the common
 * application data folder for all users. Every file write first adds the record to the session
 * store. HasCertificateException checks the session first, then the user file, then the all-users
 * file, and stops at the first match. Both files hold one "host,thumbprint" record per line. File
 * reads and writes in this process are serialized on one static lock.
 */
using System;
using System.IO;
using System.Threading;

using EvteTo.VimAutomation.ViCore.Types.V1;

using Environment = System.Environment;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public static class TrustedCertificateStore
   {
      /// <summary>
      /// Resolved once when the type is initialised; the user folder, by contrast, is resolved on
      /// each call.
      /// </summary>
      private static readonly string ALL_USERS_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvteTo\\PowerCLI\\");
      private const string FILENAME = "SslCertificateExceptions.csv";
      private const string DIRECTORY = "EvteTo\\PowerCLI\\";
      /// <summary>
      /// Serializes file access inside this process only; other processes are kept apart only by
      /// the FileShare modes used when opening.
      /// </summary>
      private static object fileLockObject = new object();

      public static void AddSessionCertificateException(string host, string certificateThumbprint)
      {
         SessionCertificateExceptionStore.AddException(host, certificateThumbprint);
      }

      public static void AddUserCertificateException(string host, string certificateThumbprint)
      {
         // The two-argument overloads pass allowDuplicates as true, so they append the line even
         // if it is already in the file.
         AddUserCertificateException(host, certificateThumbprint, true);
      }

      public static void AddUserCertificateException(string host, string certificateThumbprint, bool allowDuplicates)
      {
         string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DIRECTORY);
         WriteCertificateException(host, certificateThumbprint, userDir, allowDuplicates);
      }

      public static void AddCertificateExceptionForAllUsers(string host, string certificateThumbprint)
      {
         AddCertificateExceptionForAllUsers(host, certificateThumbprint, true);
      }

      public static void AddCertificateExceptionForAllUsers(string host, string certificateThumbprint, bool allowDuplicates)
      {
         // Also writes the record to the current user's file; this inner call always allows
         // duplicates, whatever allowDuplicates was passed.
         AddUserCertificateException(host, certificateThumbprint);
         WriteCertificateException(host, certificateThumbprint, ALL_USERS_DIR, allowDuplicates);
      }

      public static bool HasCertificateException(string host, string certificateThumbprint)
      {
         bool hasException = false;
         string recordForCheck =
            CertificateExceptionRecord.CreateRecord(host, certificateThumbprint);

         hasException = SessionCertificateExceptionStore.HasException(recordForCheck);

         if (!hasException)
         {
            string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DIRECTORY);
            string userfilePath = Path.Combine(userDir, FILENAME);
            string allUsersfilePath = Path.Combine(ALL_USERS_DIR, FILENAME);

            // File.Exists is tested under the lock, so a missing file means no exception rather
            // than a FileStream error.
            Monitor.Enter(fileLockObject);
            try
            {
               if (File.Exists(userfilePath))
               {
                  hasException = HasFileException(recordForCheck, userfilePath);
               }
            }
            finally
            {
               Monitor.Exit(fileLockObject);
            }
            Monitor.Enter(fileLockObject);
            try
            {
               // The all-users file is read only when the session and the user file had no match.
               if (!hasException && File.Exists(allUsersfilePath))
               {
                  hasException = HasFileException(recordForCheck, allUsersfilePath);
               }
            }
            finally
            {
               Monitor.Exit(fileLockObject);
            }
         }
         return hasException;
      }

      private static void WriteCertificateException(string host, string certificateThumbprint, string userDir, bool allowDuplicates)
      {
         // The session store gets the record first, so the exception holds for this session even
         // if the file write that follows throws.
         string record = SessionCertificateExceptionStore.AddException(host, certificateThumbprint);

         // Creates any missing folders on the path and does nothing if they already exist, so the
         // first write sets up the folder tree.
         Directory.CreateDirectory(userDir);
         string file = Path.Combine(userDir, FILENAME);

         Monitor.Enter(fileLockObject);
         try
         {
            // With allowDuplicates false, the file is scanned first and the line is appended only
            // if no identical trimmed line exists.
            if (allowDuplicates ||
               !RecordExists(record, file))
            {
               WriteFileRecord(record, file);
            }
         }
         finally
         {
            Monitor.Exit(fileLockObject);
         }
      }

      private static bool RecordExists(string record, string file)
      {
         bool recordExists = false;
         if (File.Exists(file))
         {
            recordExists = HasFileException(record, file);
         }
         return recordExists;
      }

      /// <summary>
      /// Compares each line, trimmed of surrounding whitespace, to the record with an exact ordinal
      /// match, and stops reading at the first hit.
      /// </summary>
      private static bool HasFileException(string record, string file)
      {
         bool hasException = false;
         // FileShare.Read lets other readers open the file at the same time but makes this open
         // fail while a writer elsewhere holds it with FileShare.None.
         using (Stream inputStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
         {
            using (StreamReader fileReader = new StreamReader(inputStream))
            {
               while (!hasException && !fileReader.EndOfStream)
               {
                  string currentRecord = fileReader.ReadLine().Trim();
                  if (String.Equals(currentRecord, record))
                  {
                     hasException = true;
                  }
               }
            }
         }
         return hasException;
      }

      private static void WriteFileRecord(string record, string file)
      {
         // FileMode.Append creates the file if it is missing and adds the record as a new line at
         // the end.
         using (Stream fileStream = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.None))
         {
            using (StreamWriter fileWriter = new StreamWriter(fileStream))
            {
               fileWriter.WriteLine(record);
            }
         }
      }
   }
}
