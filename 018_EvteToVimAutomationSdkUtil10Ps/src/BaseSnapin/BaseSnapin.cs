using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Management.Automation.Provider;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseSnapin
{
   /// <summary>
   /// Describes the configuration information and resources for a snap-in.
   /// Registers cmdlets, providers, and formatting and type information with
   /// Windows PowerShell.
   /// </summary>
   public abstract class BaseSnapin : CustomPSSnapIn
   {
      #region Private data

      /// <summary>
      /// Per instance, so OnInitialize runs once for each snap-in object.
      /// </summary>
      private bool _initialized;

      #endregion

      #region Public properties

      public override string Vendor => "EvteTo Inc.";

      #endregion

      #region Protected properties

      /// <summary>
      /// The name of the file containing the help for the cmdlets in
      /// the snap-in. Used to find the help for the cmdlets.
      /// </summary>
      protected virtual string CmdletsHelpFile => $"{Name}.dll-Help.xml";

      /// <summary>
      /// The name of the file containing the help for the providers in
      /// the snap-in. Used to find the help for the providers.
      /// </summary>
      protected virtual string ProvidersHelpFile => CmdletsHelpFile;

      /// <summary>
      /// A dictionary containing the object format files used as primary data sources
      /// for enumerating formatting objects.
      /// </summary>
      protected virtual Dictionary<string, string> ObjectFormatFiles => new Dictionary<string, string>(capacity: 1)
      {
         { "Main format file", $"{Name}.Format.ps1xml" }
      };

      #endregion

      #region Base implementation

      /// <summary>
      /// Gets a collection of <see cref="CmdletConfigurationEntry"/> objects that
      /// represent the cmdlets of this snap-in.
      /// </summary>
      public override Collection<CmdletConfigurationEntry> Cmdlets
      {
         get
         {
            // OnInitialize runs on the first read of Cmdlets and not from Providers or Formats.
            // The flag is set only after it returns, so if it throws, it runs again on the next
            // read.
            if (!_initialized)
            {
               OnInitialize();
               _initialized = true;
            }

            // A new collection is built and the assembly rescanned on each read.
            var cmdlets = new Collection<CmdletConfigurationEntry>();
            // GetType() resolves to the concrete subclass, so the scan covers the derived
            // snap-in's assembly, not this base's. GetTypes throws ReflectionTypeLoadException if
            // any type in it fails to load.
            foreach (var cmdlet in GetType().Assembly.GetTypes())
            {
               // Inherited attributes are ignored, so a cmdlet subclass without its own
               // CmdletAttribute is not registered.
               var cmdletAttribute = (CmdletAttribute)Array.Find(cmdlet.GetCustomAttributes(false),
                  attribute => attribute is CmdletAttribute);

               if (cmdletAttribute != null)
               {
                  // VerbName "Get" and NounName "VM" give "Get-VM". Every cmdlet points to the
                  // same help file.
                  var cmdletConfig = new CmdletConfigurationEntry(
                     name: $"{cmdletAttribute.VerbName}-{cmdletAttribute.NounName}",
                     implementingType: cmdlet,
                     helpFileName: CmdletsHelpFile);
                  cmdlets.Add(cmdletConfig);
               }
            }
            return cmdlets;
         }
      }

      /// <summary>
      /// Gets providers.
      /// </summary>
      public override Collection<ProviderConfigurationEntry> Providers
      {
         get
         {
            var providers = new Collection<ProviderConfigurationEntry>();
            foreach (var provider in GetType().Assembly.GetTypes())
            {
               var providerAttribute = (CmdletProviderAttribute)Array.Find(provider.GetCustomAttributes(false),
                  attribute => attribute is CmdletProviderAttribute);

               if (providerAttribute != null)
               {
                  var providerConfig = new ProviderConfigurationEntry(
                     name: providerAttribute.ProviderName,
                     implementingType: provider,
                     helpFileName: ProvidersHelpFile);

                  providers.Add(providerConfig);
               }
            }
            return providers;
         }
      }

      /// <summary>
      /// Gets a collection of <see cref="FormatConfigurationEntry"/> objects that 
      /// represent the format data definitions for this snap-in.
      /// </summary>
      public override Collection<FormatConfigurationEntry> Formats
      {
         get
         {
            var formats = new Collection<FormatConfigurationEntry>();
            // Each dictionary key becomes the entry name. With Name "Foo", the default yields one
            // entry pointing to "Foo.Format.ps1xml".
            foreach (var objFormatFile in ObjectFormatFiles)
            {
               var formatConfig = new FormatConfigurationEntry(objFormatFile.Key, objFormatFile.Value);
               formats.Add(formatConfig);
            }
            return formats;
         }
      }

      #endregion

      #region Virtual Methods

      /// <summary>
      /// Called after the module is loaded but before the list of Cmdlets is returned.
      /// Override this method for initialization that you expect to do once per module instance.
      /// </summary>
      protected virtual void OnInitialize()
      {
      }

      #endregion
   }
}
