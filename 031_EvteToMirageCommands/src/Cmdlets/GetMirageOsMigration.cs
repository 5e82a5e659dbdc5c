using System.Linq;
using System.Management.Automation;
using evteto.mirage.mit.query;
using evteto.mirage.mit.types;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets information about the Os migration from Horizon Mirage.</para>
   /// <para type="description">The Get-MirageOsMigration cmdlet allows to retrieve the Os migration information from the Horizon Mirage Server.</para>
   /// <para type="link" uri="Cmdlets/Get-MirageOsMigration.html"></para>
   /// </summary>
   /// <example>
   ///  <code>
   ///      PS C:\> Get-MirageOsMigration
   ///  </code>
   ///  <para>
   ///     Queries all Os migrations.
   ///  </para>
   /// </example>
   /// <example>
   ///  <code>
   ///      PS C:\> Get-MirageOsMigration -Status <Status1>, <Status2>, ...
   ///  </code>
   ///  <para>
   ///     Queries for the set of Os migration which are in any of the specified Statuses.
   ///  </para>
   /// </example>
   /// <example>
   ///  <code>
   ///     PS C:\> Get-MirageOsMigration -Status <Status1>, <Status2>, ... -Id <Id1>, <Id2>, ...
   ///  </code>
   ///  <para>
   ///     Gets the Os migration information, for a given filter, for the set of Ids.
   ///  </para>
   /// </example> 
   [OutputType(typeof(MirageOsMigration))]
   [Cmdlet(VerbsCommon.Get, "MirageOsMigration")]
   public class GetMirageOsMigration : MirageBaseCmdlet
   {
      /// <summary>
      /// <para type="description">An enum. This field represents migration status.</para>
      /// </summary>
      [ValidateNotNull()]
      [Parameter(Position = 0)]
      public MigrationStatus[] Status;

      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of CVD Ids.</para>
      /// </summary>
      [ValidateNotNull()]
      [Parameter]
      public string[] Id;

      /// <summary>
      /// Abstract method for implementing cmdlet-specific work.
      /// </summary>
      protected override void DoWorkImpl(MirageServer mirageServer)
      {
         // This is done once, rather than for each of the OsMigration.
         var queryFilter = PreProcessFilter();
         // The array stays null when no ids are given, so the service is not limited to particular
         // CVDs.
         Id[] idArray = null;
         // An empty Id array is treated the same as one that was not supplied.
         if (Id != null && Id.Any())
         {
            // Each id string is converted into an Id with the CVD prefix before it is sent.
            idArray = Id.Select(id => IdParser.GetId(id, ConstantStrings.Cvd)).ToArray();
         }

         // The CVD ids go to the service separately from the status filter, and both are applied
         // together.
         var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryMigrationCvds(mirageServer, idArray, queryFilter);
         WriteObject(outputInfo, true);
      }

      /// <summary>
      /// <para type="description">Processes the specified cmdlet parameters and builds a query filter object.</para>
      /// </summary>
      /// <returns>A QueryFilter object.</returns>
      private QueryFilter PreProcessFilter()
      {
        // Without any statuses, the filter is null and migrations in every status are returned.
        if (Status == null || !Status.Any()) return null;

        // Statuses are matched by the strings produced below, so a status the converter does not
        // map becomes a null entry.
        return StringExpressionParser.GetStringArrFilter(FilterField.DOWNLOAD_ONLY_MIGRATION_STATUS, Status.Select(MigrationStatusToStringConverter).ToArray());
      }

      /// <summary>
      /// Maps each status to the string used in the status filter. Only Downloading, Failed and
      /// Complete have a mapping.
      /// </summary>
      private string MigrationStatusToStringConverter(MigrationStatus s)
      {
        switch (s)
        {
          case MigrationStatus.Downloading:
            return "Downloading";
          case MigrationStatus.DownloadCancelled:
            return "Failed";
          case MigrationStatus.DownloadComplete:
            return "Complete";
          // Any other status value produces null, not a string.
          default:
            return null;
        }
      }
   }
}
