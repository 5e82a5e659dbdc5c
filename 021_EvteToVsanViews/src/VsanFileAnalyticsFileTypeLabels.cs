/*
 * Lists file type labels, numbered from 0 in declaration order.
 */
namespace EvteTo.Vsan.Views
{
   //// VsanFileAnalyticsFileTypeLabels enum
   // Code generator version: 0

   public enum VsanFileAnalyticsFileTypeLabels
   {
      /// <summary>
      /// others is 0 and the unknown member is 3, after scripts.
      /// </summary>
      others, temporary, scripts, VsanFileAnalyticsFileTypeLabels_Unknown, system_files, archives, installers, documents, backup, audio, video, image, log,
}
}
