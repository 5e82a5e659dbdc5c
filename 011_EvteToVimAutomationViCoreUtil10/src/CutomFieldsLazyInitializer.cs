/*
 * Holds a read-only map from an entity's custom field names to their values, loaded lazily. The
 * connection lookup and server query run on the first read of CustomFields rather than in the
 * constructor, and that result is reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class CutomFieldsLazyInitializer
   {
      private Lazy<ReadOnlyDictionary<string, string>> _customFields;

      public IDictionary<string, string> CustomFields
      {
         get { return _customFields.Value; }
      }

      public CutomFieldsLazyInitializer(string connectionId, ViCore.Types.V1.AnnotationManagement.Annotatable entity)
      {
         _customFields = GetLazyCustomField(connectionId, entity);
      }

      public Lazy<ReadOnlyDictionary<string, string>> GetLazyCustomField(string connectionId, ViCore.Types.V1.AnnotationManagement.Annotatable entity)
      {
         return new Lazy<ReadOnlyDictionary<string, string>>(() => {

            // The connection is looked up by id only at the first read, so it has to be registered
            // by then rather than at construction.
            VIAutomation conn = ViCoreServiceFactory.ViCoreService.ClientManager.TryGetClientByConnectionId(connectionId);

            var annotationValues = conn.InventoryService.GetAnnotationValue(
                    (string[])null,
                    entity,
                    false).ToList();

            var result = new Dictionary<string, string>();
            // Names become keys through Add, so a repeated annotation name throws
            // ArgumentException instead of overwriting the earlier value.
            annotationValues.ForEach((AnnotationInterop annotation) => {
               result.Add(annotation.Name, annotation.Value);
            });

            return new ReadOnlyDictionary<string, string>(result);
         });
      }
   }
}
