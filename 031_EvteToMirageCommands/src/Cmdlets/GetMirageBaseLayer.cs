using System.Management.Automation;
using evteto.mirage.mit.query;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets information about base layers available within Horizon Mirage.</para>
   /// <para type="description">The Get-MirageBaseLayer cmdlet connects to a Horizon Mirage Server and retrieves information for base layers available within this server. It provides parameters to look up information for base layer by names and image ids.</para>
   /// <para type="link" uri="Cmdlets/Get-MirageBaseLayer.html"></para>
   /// </summary>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MirageBaseLayer
   ///   </code>
   ///   <para>
   ///     Provides information for all available base layers on the client.
   ///   </para>
   /// </example>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MirageBaseLayer -Name <Name1>, <WildcardName2>*, ... -ImageId <ImageId1>, <ImageId2>, ...
   ///   </code>
   ///   <para>
   ///     Provides information for the set of base layers that match all of the specified criteria.
   ///   </para>
   /// </example>
   [OutputType(typeof(BaseLayerInfo))]
   [Cmdlet(VerbsCommon.Get, "MirageBaseLayer")]
   public class GetMirageBaseLayer : MirageBaseCmdlet
   {
      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of base layer names. This field also allows the use of '*' to get base layers whose name contains the given name as a prefix or suffix.</para>
      /// </summary>
      [ValidateNotNull()]
      [Parameter(Position = 0)]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of image ids.</para>
      /// </summary>
      [Parameter()]
      [ValidateNotNull()]
      public string[] ImageId { get; set; }

      /// <summary>
      /// Abstract method for implementing cmdlet-specific work.
      /// </summary>
      protected override void DoWorkImpl(MirageServer server)
      {
         // A null filter from PreProcessFilter means no criteria were given, and the query then
         // returns every base layer.
         var queryFilter = PreProcessFilter();
         // Call the Mirage Component Service to query the component.
         var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryBaseLayer(server, queryFilter);
         // Write the output of the cmdlet.
         WriteObject(outputInfo, true);
      }

      /// <summary>
      /// Same combination as for application layers, using the base layer fields and the base id
      /// prefix, so name and image id must both match.
      /// </summary>
      private QueryFilter PreProcessFilter()
      {
         var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.BASE_IMAGE_LAYER_NAME, Name);
         var imageIdFilter = ImageIdFilterParser.GetFilters(FilterField.BASE_IMAGE_LAYER_IMAGEID, FilterField.BASE_IMAGE_LAYER_ID, ConstantStrings.Base, ImageId);
         // When neither parameter is given, the result is null, which leaves the query unfiltered.
         if (nameFilter == null && imageIdFilter == null) return null;
         if (nameFilter != null && imageIdFilter == null) return nameFilter;
         if (nameFilter == null && imageIdFilter != null) return imageIdFilter;
         // The AND is built only when both criteria exist; a single criterion is returned as it
         // is.
         return new QueryFilterAnd { Filters = new QueryFilter[] { nameFilter, imageIdFilter } };
      }
   }
}
