using System;
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.ViCore.Interop.V1.Appliance.Backup;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service.Appliance
{
   /// <summary>
   /// Service for executing Appliance backup operations.
   /// </summary>
   public interface ApplianceBackupService
   {
      /// <summary>
      /// List available Appliance backup parts.
      /// </summary>
      /// <param name="names">Match a part on names.</param>
      /// <param name="ids">Match a part on IDs.</param>
      /// <param name="optionalOnly">Match only optional parts.</param>
      IEnumerable<ApplianceBackupPart> GetBackupParts(
         string[] names,
         string[] ids,
         bool optionalOnly);

      /// <summary>
      /// Start a new appliance backup job.
      /// </summary>
      /// <param name="backupServer">Backup server for the backup data.</param>
      /// <param name="backupServerPassword">Password for the backup server. Required only for SCP, SFTP and HTTPS backups.</param>
      /// <param name="backupServerPort">Port on the backup server that should be used. Required for S3 and HTTPS.</param>
      /// <param name="backupServerType">Type of the backup.</param>
      /// <param name="backupServerUsername">User name for the backup server. Required only for SCP, FTP, FTPS and HTTPS backups.</param>
      /// <param name="description">Description for the backup.</param>
      /// <param name="folderPath">Path on the backup server in which to store the backup data.</param>
      /// <param name="optionalBackupParts">The optional parts to be included in the backup.</param>
      /// <param name="password">Password accompanying the provided security token or encryption password.</param>
      ApplianceBackupJob StartApplianceBackupJob(
         string backupServer,
         SecureString backupServerPassword,
         int? backupServerPort,
         string backupServerType,
         string backupServerUsername,
         string description,
         string folderPath,
         IEnumerable<ApplianceBackupPart> optionalBackupParts,
         SecureString password);

      /// <summary>
      /// Retrieve appliance backup jobs.
      /// </summary>
      /// <param name="ids">Match on ID.</param>
      /// <param name="startDate">Match on a lower boundary for backup job creation.</param>
      /// <param name="endDate">Match on an upper boundary for backup job creation.</param>
      IEnumerable<ApplianceBackupJob> GetApplianceBackupJobs(
         IEnumerable<string> ids,
         DateTime? startDate,
         DateTime? endDate);

      /// <summary>
      /// Cancel provided appliance backup jobs.
      /// </summary>
      /// <param name="backupJobs">The backup jobs to cancel.</param>
      /// <param name="ids">The backup jobs to cancel.</param>
      void CancelApplianceBackupJobs(
         IEnumerable<ApplianceBackupJob> backupJobs,
         IEnumerable<string> ids);

      /// <summary>
      /// Wait for provided appliance backup jobs to complete execution.
      /// </summary>
      /// <param name="backupJobs">The backup jobs to wait for.</param>
      /// <param name="ids">The backup jobs to wait for.</param>
      IEnumerable<ApplianceBackupJob> WaitApplianceBackupJobs(
         IEnumerable<ApplianceBackupJob> backupJobs,
         IEnumerable<string> ids);
   }
}
