using System.Linq;
using System.Management.Automation;
using evteto.mirage.mit.query;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Gets information about the CVD collections available within Horizon Mirage.</para>
    /// <para type="description">The Get-MirageCvdCollection cmdlet allows you to retrieve information from the Horizon Mirage Server for available CVD collections.</para>
    /// <para type="link" uri="Cmdlets/Get-MirageCvdCollection.html"></para>
    /// </summary>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvdCollection
    ///  </code>
    ///  <para>
    ///    Gets all CVD collections for the current Horizon Mirage Server.
    ///  </para>
    ///</example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvdCollection -Id <Id1>, <Id2>
    ///  </code>
    ///  <para>
    ///    Gets the CVD collections for the current Horizon Mirage Server with Ids Id1 or Id2.
    ///  </para>
    ///</example>
    /// <example>
    ///  <code>
    ///      PS C:\> Get-MirageCvdCollection -Description <description1>
    ///  </code>
    ///  <para>
    ///    Gets the CVD collection for the current Horizon Mirage Server with description1.
    ///  </para>
    ///</example>

      [OutputType(typeof(CvdCollectionInfo))]
      [Cmdlet(VerbsCommon.Get, "MirageCvdCollection")]
      public class GetMirageCvdCollection : MirageBaseCmdlet
      {
         /// <summary>
         /// <para type="description">An array of alphanumeric strings. A list of CVD collection Ids.</para>
         /// </summary>
         [Parameter]
         [ValidateNotNull()]
         public string[] Id { get; set; }

         /// <summary>
         /// <para type="description">An array of alphanumeric strings. A list of CVD collection names.</para>
         /// </summary>
         [Parameter(Position = 0)]
         [ValidateNotNull()]
         public string[] Name { get; set; }

         /// <summary>
         /// <para type="description">An array of alphanumeric strings. A list of CVD collection description strings.</para>
         /// </summary>
         [Parameter]
         [ValidateNotNull()]
         public string[] Description { get; set; }

         /// <summary>
         /// Abstract method for implementing cmdlet-specific work.
         /// </summary>
         /// <param name="mirageServer">A MirageServer object.</param>
         protected override void DoWorkImpl(MirageServer mirageServer)
         {
            // A null filter means no criteria were given, and the query then returns every
            // collection.
            var queryFilter = PreProcessFilter();

            // Call the Mirage Component Service to query the component.
            var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryCvdCollection(mirageServer, queryFilter);
            
            // Write the output of the cmdlet.
            WriteObject(outputInfo, true);
         }

         /// <summary>
         /// Processes the specified cmdlet parameters and builds a query filter object based on them.
         /// </summary>
         /// <returns>A QueryFilter object.</returns>
         private QueryFilter PreProcessFilter()
         {
            // Each criterion is null when its parameter is absent; within one criterion, any of
            // the listed values may match.
            var idFilter = IdFilterParser.GetFilters(FilterField.COLLECTION_ID, Id);
            var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.COLLECTION_NAME, Name);
            var descriptionFilter = StringExpressionParser.GetStringArrFilter(FilterField.COLLECTION_DESCRIPTION, Description);
            var filters = new [] { idFilter, nameFilter, descriptionFilter};
            
            // Empty criteria are dropped, so the AND holds only the parameters the caller actually
            // supplied.
            var filterList = filters.Where( filter => filter != null).ToArray();
            // No criteria gives null, meaning all collections. One criterion is returned bare, and
            // several are combined with AND.
            switch (filterList.Length)
            {
                  case 0:
                  {
                     return null;
                  }
                  case 1:
                  {
                     return filterList[0];
                  }
                  default:
                  {
                     return new QueryFilterAnd {Filters = filterList};
                  }
            }
         }
      }
}
