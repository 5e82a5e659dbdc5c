using System.Management.Automation;
using evteto.mirage.mit.query;
using EvteTo.Mirage.Interop;
using EvteTo.Mirage.Types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Commands.Cmdlets
{
   /// <summary>
   /// <para type="synopsis">Gets information about application layers available within Horizon Mirage.</para>
   /// <para type="description">The Get-MirageAppLayer cmdlet connects to a Horizon Mirage Server and retrieves information for application layers available within this server. It provides parameters to look up information for application layer by names and image ids.</para>
   /// <para type="link" uri="Cmdlets/Get-MirageAppLayer.html"></para>
   /// </summary>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MirageAppLayer
   ///   </code>
   ///   <para>
   ///     Provides information for all available application layers on the client.
   ///   </para>
   /// </example>
   /// <example>
   ///   <code>
   ///      PS C:\> Get-MirageAppLayer -Name <Name1>, <WildcardName2>*, ... -ImageId <ImageId1>, <ImageId2>, ...
   ///   </code>
   ///   <para>
   ///     Provides information for the set of application layers that match all of the specified criteria.
   ///   </para>
   /// </example>
   [OutputType(typeof(AppLayerInfo))]
   [Cmdlet(VerbsCommon.Get, "MirageAppLayer")]
   public class GetMirageAppLayer : MirageBaseCmdlet
   {
      /// <summary>
      /// <para type="description">An array of alphanumeric strings. A list of application layer names. This field also allows the use of '*' to get applications whose name contains the given name as a prefix or suffix.</para>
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
         // The filter is built once from the bound parameters and passed whole to the component
         // service; a null filter asks for every application layer.
         var queryFilter = PreProcessFilter();
         // Call the Mirage Component Service to query the component.
         var outputInfo = MirageComponentServiceFactory.MirageComponentService.QueryAppLayer(server, queryFilter);
         // Write the output of the cmdlet.
         WriteObject(outputInfo, true);
      }

      /// <summary>
      /// Combines the name and image id criteria so that a layer has to match both, while the
      /// values inside one criterion stay alternatives.
      /// </summary>
      private QueryFilter PreProcessFilter()
      {
         var nameFilter = StringExpressionParser.GetStringArrFilter(FilterField.BASE_IMAGE_LAYER_NAME, Name);
         var imageIdFilter = ImageIdFilterParser.GetFilters(FilterField.BASE_IMAGE_LAYER_IMAGEID, FilterField.BASE_IMAGE_LAYER_ID, ConstantStrings.App, ImageId);
         // With neither parameter given, the result is null rather than an empty AND, so the query
         // is left unfiltered.
         if (nameFilter == null && imageIdFilter == null) return null;
         if (nameFilter != null && imageIdFilter == null) return nameFilter;
         if (nameFilter == null && imageIdFilter != null) return imageIdFilter;
         // Both criteria are present, so they are wrapped in an AND; a lone criterion is returned
         // bare, without a single-item AND around it.
         return new QueryFilterAnd {Filters = new QueryFilter[] {nameFilter, imageIdFilter}};
      }
   }
}
