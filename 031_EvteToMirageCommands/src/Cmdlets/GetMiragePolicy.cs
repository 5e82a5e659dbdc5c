using System.Management.Automation;
using evteto.mirage.mit.query;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets information about policies available within Horizon Mirage.</para>
   /// <para type="description">The Get-MiragePolicy cmdlet connects to Horizon Mirage Server and retrieves information for policies within this server. It provides parameters to look up information for policy by names and image ids.</para>
   /// <para type="link" uri="Cmdlets/Get-MiragePolicy.html"></para>
   /// </summary>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MiragePolicy
   ///   </code>
   ///   <para>
   ///     Queries for all policies available within Horizon Mirage Server.
   ///   </para>
   /// </example>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MiragePolicy -Name <Name1>, <WildcardName2>*, ...
   ///   </code>
   ///   <para>
   ///     Queries for the set of policies the names of which match to at least one of the given name.
   ///   </para>
   /// </example>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MiragePolicy -ImageId <ImageId1>, <ImageId2>, ...
   ///   </code>
   ///   <para>
   ///     Queries for the set of policies which use any of the specified image ids.
   ///   </para>
   /// </example>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MiragePolicy -Name <Name1>, <WildcardName2>*, ... -ImageId <ImageId1>, <ImageId2>, ...
   ///   </code>
   ///   <para>
   ///     Queries for the set of policies that match all of the specified criteria.
   ///   </para>
   /// </example>
   [OutputType(typeof(PolicyInfo))]
   [Cmdlet(VerbsCommon.Get, "MiragePolicy")]
   public class GetMiragePolicy : MirageBaseCmdlet
   {
      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of Policy names. This field also allows the use of '*' to get policies whose name contains the given name as a prefix or suffix.</para>
      /// </summary>
      [Parameter(Position = 0)]
      [ValidateNotNull()]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of image Ids.</para>
      /// </summary>
      [Parameter()]
      [ValidateNotNull()]
      public string[] ImageId { get; set; }

      /// <summary>
      /// Abstract method for implementing cmdlet-specific work.
      /// </summary>
      protected override void DoWorkImpl(MirageServer server)
      {
         // A null filter from PreProcessFilter means every policy is returned.
         var queryFilter = PreProcessFilter();
         // Call the Mirage Component Service to query the component.
         var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryPolicy(server, queryFilter);
         // Write the output of the cmdlet.
         WriteObject(outputInfo, true);
      }

      /// <summary>
      /// Combines the name and image id criteria so that a policy has to match both, while the
      /// values inside one criterion stay alternatives.
      /// </summary>
      private QueryFilter PreProcessFilter()
      {
         var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.POLICY_NAME, Name);
         var imageIdFilter = ImageIdFilterParser.GetFilters(FilterField.POLICY_IMAGEID, FilterField.POLICY_ID, ConstantStrings.Policy, ImageId);
         // When neither parameter is given, the result is null, which leaves the query unfiltered.
         if (nameFilter == null && imageIdFilter == null) return null;
         if (nameFilter != null && imageIdFilter == null) return nameFilter;
         if (nameFilter == null && imageIdFilter != null) return imageIdFilter;
         // The AND is built only when both criteria are present; a single criterion is returned as
         // it is.
         return new QueryFilterAnd { Filters = new QueryFilter[] { nameFilter, imageIdFilter } };
      }
   }
}
