using System.Linq;
using System.Management.Automation;
using evteto.mirage.mit.query;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
    /// <summary>
    /// <para type="synopsis">Gets information about volumes available within Horizon Mirage.</para>
    /// <para type="description">The Get-MirageVolume cmdlet connects to a Horizon Mirage Server and retrieves information for volumes available within this server. It provides parameters to look up volumes by names, ids, paths.</para>
    /// <para type="link" uri="Cmdlets/Get-MirageVolume.html"></para>
    /// </summary>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MirageVolume
    ///   </code>
    ///   <para>
    ///     Provides information for all available volumes on the client.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MirageVolume -Name <Name1>, <WildcardName2>*, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of volumes the names of which match to at least one of the given name.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MirageVolume -Id <IdCollection1>, <IdCollection2>, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of volumes which have an Id that matches at least one of the given Ids.
    ///   </para>
    /// </example>
    /// <example>
    ///   <code>
    ///      PS C:\> Get-MirageVolume -Path <Path1>, <WildcardPath2>*, ...
    ///   </code>
    ///   <para>
    ///     Queries for the set of volumes the paths of which match to at least one of the given path.
    ///   </para>
    /// </example>
    [OutputType(typeof(VolumeInfo))]
    [Cmdlet(VerbsCommon.Get, "MirageVolume")]
    public class GetMirageVolume : MirageBaseCmdlet
    {  
        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of Name patterns. This field also allows the use of '*' to get modules whose name contains the given name as a prefix or suffix.</para>
        /// </summary>
        [Parameter(Position = 0)]
        [ValidateNotNull()]
        public string[] Name { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of volume ids.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] Id { get; set; }

        /// <summary>
        /// <para type="description">An array of alphanumeric strings. A list of Path patterns. This field also allows the use of '*' to get modules whose Path contains the given name as a prefix or suffix.</para>
        /// </summary>
        [Parameter()]
        [ValidateNotNull()]
        public string[] Path { get; set; }   

        /// <summary>
        /// Abstract method for implementing cmdlet-specific work.
        /// </summary>
        /// <param name="server">A MirageServer object.</param>
        protected override void DoWorkImpl(MirageServer server)
        {
            // This is done once, rather than for each volume.
            var queryFilter = PreProcessFilter();

            // Call the Mirage Component Service to query the component.
            var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryVolume(server, queryFilter);
            
            // Write the output of the cmdlet.
            WriteObject(outputInfo, true);
        }

        /// <summary>
        /// Processes the specified cmdlet parameters and builds a query filter object based on them.
        /// </summary> 
        /// <returns>A QueryFilter object.</returns>
        private QueryFilter PreProcessFilter()
        {
            // Name and Path both accept '*' patterns, while Id is parsed as ids rather than as
            // patterns.
            var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.VOLUME_NAME, Name);
            var pathFilter = StringExpressionParser.GetStringArrFilter(FilterField.VOLUME_PATH, Path);
            var idFilter = IdFilterParser.GetFilters(FilterField.VOLUME_ID, Id);
            var filters = new [] { nameFilter, pathFilter, idFilter};
            
            // Criteria that were not given are dropped, so only the supplied parameters limit the
            // result.
            var filterList = filters.Where( filter => filter != null).ToArray();
            // No criteria gives null, meaning every volume. One criterion is returned bare, and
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
