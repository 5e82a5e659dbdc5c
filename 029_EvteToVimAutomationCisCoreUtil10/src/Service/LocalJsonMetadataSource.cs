using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using evteto.vapi;
using evteto.vapi.bindings;
using evteto.vapi.bindings.type;
using evteto.vapi.core;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.common.json;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// A metadata source that reads the source file from a local json file.
   /// </summary>
   public class LocalJsonMetadataSource : MetadataSource
   {
      /// <summary>
      /// <see cref="MetadataSource"/> referring to the vapi_common_types.json
      /// ComponentInfo Metadata.
      /// </summary>
      public static MetadataSource VapiStdTypesMetadataSource;

      /// <summary>
      /// Flag indicating if the VapiStdTypesMetadataSource is required.
      /// </summary>
      private bool _loadVapiStdTypesMetadata;

      /// <summary>
      /// Member that stores the file path list.
      /// </summary>
      public string[] JsonFilePathList { get; private set; }

      /// <summary>
      /// Static constructor
      /// </summary>
      static LocalJsonMetadataSource()
      {
         // Build path to vapi_common_metamodel metadata source json file.
         string vapiStdTypesMetadataSourceFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                                              "Resources",
                                                              "vapi_common_metamodel.json");

         // Create an source instance to load .
         VapiStdTypesMetadataSource =
            new LocalJsonMetadataSource(false, new string[] { vapiStdTypesMetadataSourceFile });
      }

      /// <summary>
      /// See <code>LocalJsonMetadataSource(bool, string[])</code>
      /// </summary>
      /// <param name="jsonFilePath">An array of file path to the JSON files from
      /// which the retrieved metadata will be deserialized.</param>
      public LocalJsonMetadataSource(params string[] jsonFilePath)
         : this(true, jsonFilePath)
      {
      }

      /// <summary>
      /// The constructor for the LocalJsonMetadataSource class with a flag to include vapi_common_type.json
      /// </summary>
      /// <param name="loadVapiStdTypes">The Flag to include vapi_common_type.json</param>
      /// <param name="jsonFilePath">An array of file path to the JSON files from
      /// which the retrieved metadata will be deserialized.</param>
      public LocalJsonMetadataSource(bool loadVapiStdTypes, params string[] jsonFilePath)
      {
         // A null array is rejected here, but null entries inside it are left to File.Exists,
         // which returns false for them and so raises FileNotFoundException.
         if (jsonFilePath == null)
         {
            throw new ArgumentNullException("jsonFilePath");
         }
         _loadVapiStdTypesMetadata = loadVapiStdTypes;
         // Every path is checked up front so a missing file fails at construction rather than
         // later during enumeration.
         foreach (string jsonFile in jsonFilePath)
         {
            if (!File.Exists(jsonFile))
            {
               throw new FileNotFoundException(message: "The specified JSON file does not exist: " + jsonFile,
                                               fileName: jsonFile);
            }
         }
         // The caller's array is stored as given, so changes the caller makes to it later show up
         // on the next enumeration.
         JsonFilePathList = jsonFilePath;
      }

      /// <summary>
      /// Returns an enumerator that iterates through the collection of <see cref="Metamodel.ComponentInfo"/>.
      /// </summary>
      /// <returns>
      /// An enumerator that can be used to iterate through the collection of
      /// <see cref="Metamodel.ComponentInfo"/>.
      /// </returns>
      public IEnumerator<Metamodel.ComponentInfo> GetEnumerator()
      {
         // Create type converter for converting data value to native object
         ITypeConverter converter = new TypeConverter(true);
         // The binding type is worked out once and reused for every file in the loop below.
         var metadataListBindingType = BindingsUtil.ExtractBindingType(typeof(MetadataInfo));

         var metadataList = new List<MetadataInfo>();
         foreach (string file in JsonFilePathList)
         {
            // Each enumeration reads the files from disk again; nothing is cached between calls.
            try
            {
               // Read metadata json file and create a data value from json metadata
               IDataValue jsonData = this.DeserializeDataValue(file);
               metadataList.Add(converter.ConvertToCSharp<MetadataInfo>(
                                                  jsonData, metadataListBindingType));
            }
            catch (Exception ex)
            {
               // The failing file's path goes into the message, and the original exception is kept
               // as the inner exception.
               throw new ApplicationException("An error occurred while trying to read the Api metadata from '" + file +
                                              "'.", ex);
            }
         }

         // Convert the Api metadata to list of ComponentInfo
         var componentInfoList = new List<Metamodel.ComponentInfo>();
         // Each file may hold several components; all of them are flattened into one list in file
         // order.
         foreach (var metadata in metadataList)
         {
            componentInfoList.AddRange(
               metadata.GetMetadata().Values.Select(delegate(ComponentInfo metadata) { return metadata.GetMetamodel(); })
                  );
         }

         // Add the Vapi std metadata if it is config'd to load
         if (_loadVapiStdTypesMetadata)
         {
            // The standard types are appended after the listed files. The shared static source is
            // built with the flag off, so enumerating it does not add itself again.
            componentInfoList.AddRange(VapiStdTypesMetadataSource);
         }

         // Return enumerator for componentInfoList
         return componentInfoList.GetEnumerator();
      }

      /// <summary>
      /// Deserializes the Api metadata from the specified JSON file
      /// </summary>
      /// <param name="jsonMetadataFile">The file path of the JSON metadata file to deserialize.</param>
      /// <returns>The metadata for the interface as <see cref="IDataValue"/>.</returns>
      /// <remarks>While deserializing the JSON into a data value the underlying file is read only once.
      /// This means that if the file changes on disk this change will not be visible to the Deserializer.</remarks>
      private IDataValue
         DeserializeDataValue(string jsonMetadataFile)
      {
         // The whole file is read into memory before it is parsed, so later changes on disk are
         // not seen during deserialization.
         byte[] metadataBytes = File.ReadAllBytes(jsonMetadataFile);
         JsonDirectDeserializer deserializer = new JsonDirectDeserializer();
         IDataValue dataValue = deserializer.Deserialize(metadataBytes);
         return dataValue;
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return this.GetEnumerator();
      }
   }
}
