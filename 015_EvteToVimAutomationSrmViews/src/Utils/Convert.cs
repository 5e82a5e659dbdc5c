/*
 * Converts objects between the WsdlTypes wire classes and the view classes used elsewhere in the
 * library, in both directions. ToView overloads build view objects from WsdlTypes input and ToWsdl
 * overloads go the other way. Nearly every overload returns null for null input, and each array or
 * list overload applies the matching single-item overload to every element, keeping order and
 * length. Faults take a two-step path: a long type chain maps each known SRM fault, and anything
 * else falls back to Vim.VIConvert.ToVim. CopyVimFaultData and CopySrmFaultData carry the message
 * and cause that every fault shares, and ConvertToSrmObject dispatches loosely typed task results
 * by runtime type.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views;
using System.Collections.Generic;
using System;
using System.Linq;
using System.ServiceModel;
using VirtualDevice = EvteTo.Vim.VirtualDevice;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;
using Description = EvteTo.Vim.Description;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
   /// <summary>
   /// A static class of overloads named ToView and ToWsdl, so the compiler picks a conversion from
   /// the static type of the argument. Inside this class, Convert means this class and not
   /// System.Convert, so calls written Convert.ToView resolve here. Because the same names are so
   /// heavily overloaded, method groups passed to Array.ConvertAll rely on the element type to
   /// select the right overload.
   /// </summary>
   public static class Convert
   {
      /// <summary>
      /// Builds a view reference from a wire reference by copying the type and value strings
      /// unchanged. For example, a wire reference with type "Folder" and Value "group-1" gives a
      /// view reference with Type "Folder" and Value "group-1". Because this is an extension
      /// method, it can also be called as apiMoRef.ToView().
      /// </summary>
      public static ManagedObjectReference ToView(this WsdlTypes.ManagedObjectReference apiMoRef)
      {
         // A null reference maps to null rather than to an empty reference. Callers such as the
         // task and fault conversions can therefore pass optional members straight through without
         // checking them first.
         if (apiMoRef == null)
         {
            return null;
         }

         var moref = new ManagedObjectReference()
         {
            Type = apiMoRef.type,
            Value = apiMoRef.Value,
         };

         return moref;
      }

      /// <summary>
      /// Converts each wire reference in turn, so the result has the same count and order as the
      /// input. For example, three inputs, the second of them null, give a three-item list whose
      /// second item is null.
      /// </summary>
      public static List<ManagedObjectReference> ToView(IList<WsdlTypes.ManagedObjectReference> wsdlRefList)
      {
         if (wsdlRefList == null)
         {
            return null;
         }

         // The capacity is set to the input count, so the list does not grow while it fills. An
         // empty input gives an empty list, not null.
         var result = new List<ManagedObjectReference>(wsdlRefList.Count);

         foreach (var wsdlRef in wsdlRefList)
         {
            // This calls the single-reference overload above, so any null element is kept as a
            // null entry and is not skipped.
            result.Add(ToView(wsdlRef));
         }

         return result;
      }

      //NOTE: Used for converting AboutInfo from WSDL to VIM
      public static AboutInfo ToView(WsdlTypes.AboutInfo apiAboutInfo)
      {
         if (apiAboutInfo == null)
         {
            return null;
         }

         // Every listed field is copied one to one from the lower-case wire property to the
         // matching view property, with no parsing or defaulting. Strings that are null or empty
         // on the wire stay that way in the view object.
         AboutInfo output = new AboutInfo()
         {
            ApiType = apiAboutInfo.apiType,
            ApiVersion = apiAboutInfo.apiVersion,
            Build = apiAboutInfo.build,
            FullName = apiAboutInfo.fullName,
            InstanceUuid = apiAboutInfo.instanceUuid,
            LicenseProductName = apiAboutInfo.licenseProductName,
            LicenseProductVersion = apiAboutInfo.licenseProductVersion,
            LocaleBuild = apiAboutInfo.localeBuild,
            LocaleVersion = apiAboutInfo.localeVersion,
            Name = apiAboutInfo.name,
            OsType = apiAboutInfo.osType,
            ProductLineId = apiAboutInfo.productLineId,
            Vendor = apiAboutInfo.vendor,
            Version = apiAboutInfo.version,
            PatchLevel = apiAboutInfo.patchLevel,
         };

         return output;
      }

      /// <summary>
      /// Builds a view VirtualDevice from its wire form. Nested objects are created only when the
      /// wire side has them, and optional integers become nullable. A null device gives null.
      /// </summary>
      public static VirtualDevice ToView(WsdlTypes.VirtualDevice virtualDevice)
      {
         if (virtualDevice == null)
         {
            return null;
         }

         // DeviceInfo copies only the label and summary, and Connectable copies its five flags and
         // status. ControllerKey and UnitNumber honour the wire Specified flags: when
         // controllerKeySpecified is false and controllerKey holds 0, ControllerKey becomes null
         // instead of 0. When the flag is true and the value is 100, ControllerKey becomes 100.
         // Key is copied as is, whatever its value.
         VirtualDevice result = new VirtualDevice
         {
            Backing = virtualDevice.backing == null ? null : new VirtualDeviceBackingInfo(),
            DeviceInfo = virtualDevice.deviceInfo == null
                             ? null
                             : new Description
                                  {
                                     Label = virtualDevice.deviceInfo.label,
                                     Summary = virtualDevice.deviceInfo.summary
                                  },
            Connectable = virtualDevice.connectable == null
                             ? null
                             : new VirtualDeviceConnectInfo()
                                  {
                                     AllowGuestControl = virtualDevice.connectable.allowGuestControl,
                                     Connected = virtualDevice.connectable.connected,
                                     StartConnected = virtualDevice.connectable.startConnected,
                                     Status = virtualDevice.connectable.status,
                                     MigrateConnect = virtualDevice.connectable.migrateConnect
                                  },
            ControllerKey = !virtualDevice.controllerKeySpecified
                                    ? (int?)null
                                    : virtualDevice.controllerKey,
            Key = virtualDevice.key,
            SlotInfo = virtualDevice.slotInfo == null ? null : new VirtualDeviceBusSlotInfo(),
            UnitNumber = !virtualDevice.unitNumberSpecified ? (int?)null : virtualDevice.unitNumber
         };

         return result;
      }

      /// <summary>
      /// Picks the view callout class from the runtime type of the wire callout, so a prompt or
      /// command keeps its specific type after conversion. Each view class is built by passing the
      /// wire object to its constructor. A null input gives null.
      /// </summary>
      public static SrmCallout ToView(WsdlTypes.SrmCallout srmCallout)
      {
         SrmCallout output = null;
         if (srmCallout != null)
         {
            // The specific types are tested before the general case. A wire SrmPrompt therefore
            // becomes a view SrmPrompt, and only a callout that is neither a prompt nor a command
            // reaches the plain SrmCallout constructor.
            if (srmCallout is WsdlTypes.SrmPrompt)
            {
               output = new SrmPrompt(srmCallout as WsdlTypes.SrmPrompt);
            }
            else if (srmCallout is WsdlTypes.SrmCommand)
            {
               output = new SrmCommand(srmCallout as WsdlTypes.SrmCommand);
            }
            else
            {
               // This is the fallback for any other runtime type, including a plain wire
               // SrmCallout. Such callouts are wrapped as the base view type, so any
               // subtype-specific data is handled only by that constructor.
               output = new SrmCallout(srmCallout);
            }
         }
         return output;
      }

      #region ToWsdl methods

      /// <summary>
      /// Like the other single-object ToWsdl overloads below, this guards against null and
      /// otherwise calls the view object's own ToWsdl method, so the field mapping lives in that
      /// view class and not here.
      /// </summary>
      public static WsdlTypes.SrmRemoteSite ToWsdl(SrmRemoteSite site)
      {
         return (site == null) ? null : site.ToWsdl();
      }

      public static WsdlTypes.SrmProtectionGroupProtectedVm ToWsdl(SrmProtectionGroupProtectedVm vm)
      {
         return (vm == null) ? null : vm.ToWsdl();
      }

      public static WsdlTypes.SrmProtectionGroupRecoveryLocationSettings ToWsdl(SrmProtectionGroupRecoveryLocationSettings settings)
      {
         return (settings == null) ? null : settings.ToWsdl();
      }

      public static WsdlTypes.SrmProtectionGroupPlaceholderVmLocation ToWsdl(SrmProtectionGroupPlaceholderVmLocation location)
      {
         return (location == null) ? null : location.ToWsdl();
      }

      public static WsdlTypes.SrmSiteConnectionSpec ToWsdl(SrmSiteConnectionSpec spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      public static WsdlTypes.SrmAdapterConnectionSpec ToWsdl(SrmAdapterConnectionSpec spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      /// <summary>
      /// Converts an array of adapter connection specs element by element. The result has the same
      /// length and order as the input, and any null element becomes a null entry.
      /// </summary>
      public static WsdlTypes.SrmAdapterConnectionSpec[] ToWsdl(SrmAdapterConnectionSpec[] specs)
      {
         WsdlTypes.SrmAdapterConnectionSpec[] result = null;
         if (specs != null)
         {
            // Array.ConvertAll throws on a null array, which is why the null check comes first.
            // The method group ToWsdl resolves to the single-spec overload because the element
            // type is SrmAdapterConnectionSpec.
            result = Array.ConvertAll(specs, ToWsdl);
         }
         return result;
      }

      /// <summary>
      /// This is written as an early return rather than a conditional expression, but it behaves
      /// the same: null gives null, and anything else is converted by the prompt's own ToWsdl.
      /// </summary>
      public static WsdlTypes.SrmDataPrompt ToWsdl(SrmDataPrompt prompt)
      {
         if (prompt == null)
         {
            return null;
         }
         return prompt.ToWsdl();
      }

      /// <summary>
      /// The array overloads for prompts, customizations and address specs below all follow this
      /// shape. The result stays null when the input is null, and otherwise one converted element
      /// is produced per input element.
      /// </summary>
      public static WsdlTypes.SrmDataPrompt[] ToWsdl(SrmDataPrompt[] prompts)
      {
         WsdlTypes.SrmDataPrompt[] wsdlPrompts = null;
         if (prompts != null)
         {
            // Each element is passed to the single-prompt overload above, so a null entry in
            // prompts produces a null entry in wsdlPrompts rather than an exception.
            wsdlPrompts = Array.ConvertAll(prompts, ToWsdl);
         }
         return wsdlPrompts;
      }

      public static WsdlTypes.SrmOpaquePrompt ToWsdl(SrmOpaquePrompt prompt)
      {
         return (prompt == null) ? null : prompt.ToWsdl();
      }

      public static WsdlTypes.SrmOpaquePrompt[] ToWsdl(SrmOpaquePrompt[] prompts)
      {
         WsdlTypes.SrmOpaquePrompt[] wsdlPrompts = null;
         if (prompts != null)
         {
            wsdlPrompts = Array.ConvertAll(prompts, ToWsdl);
         }
         return wsdlPrompts;
      }

      /// <summary>
      /// Delegates to the callout's own ToWsdl method. Whatever subtype the callout is, the
      /// conversion depends on what that method produces for it.
      /// </summary>
      public static WsdlTypes.SrmCallout ToWsdl(SrmCallout srmCallout)
      {
         WsdlTypes.SrmCallout output = null;
         if (srmCallout != null)
         {
            output = srmCallout.ToWsdl();
         }
         return output;
      }

      /// <summary>
      /// A null argument returns null before the object's own ToWsdl method is reached.
      /// </summary>
      public static WsdlTypes.SrmRecoverySettings ToWsdl(SrmRecoverySettings srmRoceverySettings)
      {
         if (srmRoceverySettings == null)
         {
            return null;
         }

         return srmRoceverySettings.ToWsdl();
      }

      public static WsdlTypes.SrmVmIpCustomization ToWsdl(SrmVmIpCustomization customization)
      {
         return (customization == null) ? null : customization.ToWsdl();
      }

      /// <summary>
      /// Converts each IP customization with the single-item overload above. A two-element input
      /// with one null gives a two-element output with a null in the same position.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomization[] ToWsdl(SrmVmIpCustomization[] customizations)
      {
         WsdlTypes.SrmVmIpCustomization[] wsdlCustomizations = null;
         if (customizations != null)
         {
            wsdlCustomizations = Array.ConvertAll(customizations, ToWsdl);
         }
         return wsdlCustomizations;
      }

      public static WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping ToWsdl(
         SrmVmIpCustomizationIpCustomizationSpecMapping mapping)
      {
         return (mapping == null) ? null : mapping.ToWsdl();
      }

      /// <summary>
      /// The same element-by-element pattern as the other array overloads, here for spec mappings.
      /// The output array is always newly created, so changing it does not change the input array.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping[] ToWsdl(
         SrmVmIpCustomizationIpCustomizationSpecMapping[] mappings)
      {
         WsdlTypes.SrmVmIpCustomizationIpCustomizationSpecMapping[] wsdlMappings = null;
         if (mappings != null)
         {
            wsdlMappings = Array.ConvertAll(mappings, ToWsdl);
         }
         return wsdlMappings;
      }

      public static WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec ToWsdl(
         SrmVmIpCustomizationNicCustomizationSpec spec)
      {
         if (spec == null)
         {
            return null;
         }
         return spec.ToWsdl();
      }

      /// <summary>
      /// NIC customization specs are converted one by one through the single-spec overload, so the
      /// output keeps the input order.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec[] ToWsdl(
         SrmVmIpCustomizationNicCustomizationSpec[] specs)
      {
         WsdlTypes.SrmVmIpCustomizationNicCustomizationSpec[] wsdlSpecs = null;
         if (specs != null)
         {
            wsdlSpecs = Array.ConvertAll(specs, ToWsdl);
         }
         return wsdlSpecs;
      }

      public static WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec ToWsdl(SrmVmIpCustomizationIpV4AddressSpec spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      /// <summary>
      /// IPv4 address specs are converted element by element. A null input array gives null, and an
      /// empty array gives an empty array.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec[] ToWsdl(SrmVmIpCustomizationIpV4AddressSpec[] specs)
      {
         WsdlTypes.SrmVmIpCustomizationIpV4AddressSpec[] wsdlSpecs = null;
         if (specs != null)
         {
            wsdlSpecs = Array.ConvertAll(specs, ToWsdl);
         }
         return wsdlSpecs;
      }

      public static WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec ToWsdl(SrmVmIpCustomizationIpV6AddressSpec spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      /// <summary>
      /// This mirrors the IPv4 overload for IPv6 address specs, with the same null and empty
      /// behaviour.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec[] ToWsdl(SrmVmIpCustomizationIpV6AddressSpec[] specs)
      {
         WsdlTypes.SrmVmIpCustomizationIpV6AddressSpec[] wsdlSpecs = null;
         if (specs != null)
         {
            wsdlSpecs = Array.ConvertAll(specs, ToWsdl);
         }
         return wsdlSpecs;
      }

      public static WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo ToWsdl(SrmVmIpCustomizationIpV4AddressInfo spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      /// <summary>
      /// Address info arrays follow the same null-preserving, order-preserving conversion as the
      /// spec arrays above.
      /// </summary>
      public static WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo[] ToWsdl(SrmVmIpCustomizationIpV4AddressInfo[] specs)
      {
         WsdlTypes.SrmVmIpCustomizationIpV4AddressInfo[] wsdlSpecs = null;
         if (specs != null)
         {
            wsdlSpecs = Array.ConvertAll(specs, ToWsdl);
         }
         return wsdlSpecs;
      }

      public static WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo ToWsdl(SrmVmIpCustomizationIpV6AddressInfo spec)
      {
         return (spec == null) ? null : spec.ToWsdl();
      }

      public static WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo[] ToWsdl(SrmVmIpCustomizationIpV6AddressInfo[] specs)
      {
         WsdlTypes.SrmVmIpCustomizationIpV6AddressInfo[] wsdlSpecs = null;
         if (specs != null)
         {
            wsdlSpecs = Array.ConvertAll(specs, ToWsdl);
         }
         return wsdlSpecs;
      }

      public static WsdlTypes.SrmProtectionGroupDeviceInfo ToWsdl(SrmProtectionGroupDeviceInfo info)
      {
         return (info == null) ? null : info.ToWsdl();
      }

      /// <summary>
      /// The parameter is an array despite its singular name. Each device info element goes through
      /// the single-item overload, so nulls stay in place.
      /// </summary>
      public static WsdlTypes.SrmProtectionGroupDeviceInfo[] ToWsdl(SrmProtectionGroupDeviceInfo[] info)
      {
         WsdlTypes.SrmProtectionGroupDeviceInfo[] wsdlInfo = null;
         if (info != null)
         {
            wsdlInfo = Array.ConvertAll(info, ToWsdl);
         }
         return wsdlInfo;
      }

      /// <summary>
      /// Turns a list of view callouts into a wire array, since the wire side uses arrays. The list
      /// is copied to an array first because Array.ConvertAll works on arrays only.
      /// </summary>
      public static WsdlTypes.SrmCallout[] ToWsdl(List<SrmCallout> srmCallouts)
      {
         if (srmCallouts == null)
         {
            return null;
         }

         // The method group ToWsdl resolves to the single SrmCallout overload, so each element is
         // converted by its own ToWsdl method, and null elements become null.
         return Array.ConvertAll(srmCallouts.ToArray(), ToWsdl);
      }

      /// <summary>
      /// Goes the other way, from a wire callout array to a list of view callouts. Each element
      /// keeps its prompt, command or plain-callout type through the single-callout ToView above.
      /// </summary>
      public static List<SrmCallout> ToView(WsdlTypes.SrmCallout[] srmCallouts)
      {
         if (srmCallouts == null)
         {
            return null;
         }

         // The generic arguments are written out so that, among the many ToView overloads, the
         // compiler binds the one that takes a WsdlTypes.SrmCallout and returns an SrmCallout. The
         // resulting array is then copied into a new List.
         return new List<SrmCallout>(
            Array.ConvertAll<WsdlTypes.SrmCallout, SrmCallout>(
               srmCallouts,
               ToView));
      }

      #endregion ToWsdl methods

      #region SRM to VC conversions

      /// <summary>
      /// Converts a wire property array into view properties element by element. A null array gives
      /// null, and an empty array gives an empty array.
      /// </summary>
      public static DynamicProperty[] ToView(WsdlTypes.DynamicProperty[] dynamicProperty)
      {
         if (dynamicProperty == null)
         {
            return null;
         }

         return Array.ConvertAll(
            dynamicProperty,
            ToView);
      }

      /// <summary>
      /// Copies the property name and assigns Val directly, with no conversion. Whatever object the
      /// wire side holds in val is what the view property exposes, and it is not passed through
      /// ConvertToSrmObject.
      /// </summary>
      public static DynamicProperty ToView(
         WsdlTypes.DynamicProperty dynamicProperty)
      {
         if (dynamicProperty == null)
         {
            return null;
         }

         return new DynamicProperty
                    {
                       Name = dynamicProperty.name,
                       Val = dynamicProperty.val
                    };
      }

      /// <summary>
      /// This is the inverse of the ToView reference extension at the top of the class: Type and
      /// Value are copied back into the wire type and Value members. Converting a reference to a
      /// view and back therefore gives equal strings.
      /// </summary>
      public static WsdlTypes.ManagedObjectReference ToWsdl(this ManagedObjectReference moRef)
      {
         if (moRef == null)
         {
            return null;
         }

         var moref = new WsdlTypes.ManagedObjectReference()
         {
            type = moRef.Type,
            Value = moRef.Value,
         };

         return moref;
      }

      /// <summary>
      /// An extension for any list of view references, including arrays, since arrays implement
      /// IList. The fault conversions use it to turn lists of primary objects into wire arrays.
      /// </summary>
      public static WsdlTypes.ManagedObjectReference[] ToWsdl(this IList<ManagedObjectReference> moRefList)
      {
         if (moRefList == null)
         {
            return null;
         }

         // The array is allocated at the exact list count, and each slot is filled by index. For
         // example, a list of two references gives a two-slot array in the same order.
         var moRefArray = new WsdlTypes.ManagedObjectReference[moRefList.Count];
         // Each element goes through the single-reference ToWsdl, so a null reference in the list
         // leaves a null slot in the array.
         for (int i = 0; i < moRefList.Count; ++i)
            moRefArray[i] = ToWsdl(moRefList[i]);

         return moRefArray;
      }

      /// <summary>
      /// Maps a value of one enum type to another by member name rather than by number. For
      /// example, if TFrom has a member named "running", the result is the TTo member whose name
      /// matches it, ignoring case, such as "Running". A name missing from TTo makes Enum.Parse
      /// throw.
      /// </summary>
      public static TTo Enum<TFrom, TTo>(TFrom from)
      {
         // Inside this class the name Enum refers to this method, so the framework type must be
         // written System.Enum. Passing true makes the name match ignore case. A null from throws
         // when ToString is called on it.
         return (TTo)System.Enum.Parse(typeof(TTo), from.ToString(), true);
      }

      /// <summary>
      /// Converts fault message arrays element by element with the single-message ToView below.
      /// Each message also converts its argument array.
      /// </summary>
      public static LocalizableMessage[] ToView(WsdlTypes.LocalizableMessage[] faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return Array.ConvertAll(faultMessage, ToView);
      }

      /// <summary>
      /// This is the reverse direction, view messages to wire messages. A null array returns null
      /// before Array.ConvertAll, which would otherwise throw.
      /// </summary>
      public static WsdlTypes.LocalizableMessage[] ToWsdl(LocalizableMessage[] faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return Array.ConvertAll(faultMessage, ToWsdl);
      }

      /// <summary>
      /// Copies the message text and key, and converts the arguments through the private
      /// key-and-any-value overloads. A message with no arguments keeps a null Arg.
      /// </summary>
      public static LocalizableMessage ToView(WsdlTypes.LocalizableMessage faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return new LocalizableMessage
         {
            Message = faultMessage.message,
            Key = faultMessage.key,
            Arg = ToView(faultMessage.arg)
         };
      }

      /// <summary>
      /// Mirrors the view conversion. The arg array is rebuilt from the view arguments, so a round
      /// trip keeps key, message and every argument pair in the same order.
      /// </summary>
      public static WsdlTypes.LocalizableMessage ToWsdl(LocalizableMessage faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return new WsdlTypes.LocalizableMessage
         {
            message = faultMessage.Message,
            key = faultMessage.Key,
            arg = ToWsdl(faultMessage.Arg)
         };
      }
      /// <summary>
      /// This private overload is used by the LocalizableMessage conversions above to convert their
      /// argument arrays. Each pair is converted by the single-pair ToView below.
      /// </summary>
      private static KeyAnyValue[] ToView(WsdlTypes.KeyAnyValue[] keyAnyValues)
      {
         if (keyAnyValues == null)
         {
            return null;
         }

         return Array.ConvertAll(keyAnyValues, ToView);
      }

      /// <summary>
      /// This private overload builds the wire argument array from view arguments, element by
      /// element, and keeps nulls in place.
      /// </summary>
      private static WsdlTypes.KeyAnyValue[] ToWsdl(KeyAnyValue[] keyAnyValues)
      {
         if (keyAnyValues == null)
         {
            return null;
         }

         return Array.ConvertAll(keyAnyValues, ToWsdl);
      }

      /// <summary>
      /// Copies the key and assigns the value object directly. The value is not converted, so the
      /// view pair holds whatever object the wire pair held.
      /// </summary>
      private static KeyAnyValue ToView(WsdlTypes.KeyAnyValue input)
      {
         if (input == null)
         {
            return null;
         }

         return new KeyAnyValue
                    {
                       Key = input.key,
                       Value = input.value
                    };
      }

      /// <summary>
      /// Builds a wire pair from a view pair. The value object is assigned as is, in the same way
      /// as the reverse direction.
      /// </summary>
      private static WsdlTypes.KeyAnyValue ToWsdl(KeyAnyValue input)
      {
         if (input == null)
         {
            return null;
         }

         return new WsdlTypes.KeyAnyValue()
                    {
                       key = input.Key,
                       value = input.Value
                    };
      }

      /// <summary>
      /// A public counterpart to the private overloads above, for plain key/value pairs. The
      /// parameter name says any-value, but the element type is KeyValue.
      /// </summary>
      public static KeyValue[] ToView(WsdlTypes.KeyValue [] keyAnyValues)
      {
         if (keyAnyValues == null)
         {
            return null;
         }

         return Array.ConvertAll(keyAnyValues, ToView);
      }

      /// <summary>
      /// Converts view key/value pairs back to the wire type. The array keeps its length, and nulls
      /// stay in their slots.
      /// </summary>
      public static WsdlTypes.KeyValue [] ToWsdl(KeyValue [] keyAnyValues)
      {
         if (keyAnyValues == null)
         {
            return null;
         }

         return Array.ConvertAll(keyAnyValues, ToWsdl);
      }

      /// <summary>
      /// The key and value are copied straight across, with no trimming or checks. An empty key
      /// stays empty.
      /// </summary>
      public static KeyValue ToView(WsdlTypes.KeyValue input)
      {
         if (input == null)
         {
            return null;
         }

         return new KeyValue
         {
            Key = input.key,
            Value = input.value
         };
      }

      /// <summary>
      /// This is the reverse of the single-pair ToView above, with the same direct copy of key and
      /// value.
      /// </summary>
      public static WsdlTypes.KeyValue ToWsdl(KeyValue input)
      {
         if (input == null)
         {
            return null;
         }

         return new WsdlTypes.KeyValue
         {
            key = input.Key,
            value = input.Value
         };
      }

      /// <summary>
      /// The inner fault goes through the private MethodFault ToView, so SRM fault types are tried
      /// first. The localized message string is copied as is.
      /// </summary>
      public static LocalizedMethodFault ToView(WsdlTypes.LocalizedMethodFault faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return new LocalizedMethodFault
                   {
                      Fault = ToView(faultMessage.fault),
                      LocalizedMessage = faultMessage.localizedMessage,
                   };
      }

      /// <summary>
      /// The inner fault goes through the private MethodFault ToWsdl, which gives null if the fault
      /// is null or if its conversion throws. In that case the wire object carries only the
      /// localized message.
      /// </summary>
      public static WsdlTypes.LocalizedMethodFault ToWsdl(LocalizedMethodFault faultMessage)
      {
         if (faultMessage == null)
         {
            return null;
         }

         return new WsdlTypes.LocalizedMethodFault
         {
            fault = ToWsdl(faultMessage.Fault),
            localizedMessage = faultMessage.LocalizedMessage,
         };
      }

      /// <summary>
      /// Converts each wire fault in order into a new list. The capacity is preset from the input
      /// count, and null entries become null entries.
      /// </summary>
      public static List<LocalizedMethodFault> ToView(IList<WsdlTypes.LocalizedMethodFault> wsdlList)
      {
         if (wsdlList == null)
         {
            return null;
         }

         var result = new List<LocalizedMethodFault>(wsdlList.Count);

         foreach (var wsdlItem in wsdlList)
         {
            result.Add(ToView(wsdlItem));
         }

         return result;
      }

      /// <summary>
      /// This builds an intermediate list and then copies it to an array, so the result has one
      /// wire fault per input fault, in the same order.
      /// </summary>
      public static WsdlTypes.LocalizedMethodFault[] ToWsdl(IList<Vim.LocalizedMethodFault> vimList)
      {
         if (vimList == null)
         {
            return null;
         }

         // The capacity matches vimList.Count, so a list of three faults gives a three-element
         // array.
         var result = new List<WsdlTypes.LocalizedMethodFault>(vimList.Count);

         foreach (var vimItem in vimList)
         {
            result.Add(ToWsdl(vimItem));
         }

         // result is always non-null at this point, because it was created above, so the
         // null-conditional call always produces the array.
         return result?.ToArray();
      }

      /// <summary>
      /// Converts a wire fault to its view form. The SRM type chain is tried first, and if it
      /// returns false, Vim.VIConvert.ToVim is used and its result is cast to MethodFault.
      /// </summary>
      private static MethodFault ToView(WsdlTypes.MethodFault faultMessage)
      {
         //1. Check for Srm Exception series
         //2. Then check for VC Exception series
         //3. VC Exception is a fallback which will anyway convert the fault 

         MethodFault srmMethodFault;
         // The null test comes first because TryConvertToSrmMethodFault throws on null. A null
         // fault therefore skips the SRM attempt and goes straight to the fallback call.
         if (faultMessage == null || !TryConvertToSrmMethodFault(faultMessage, out srmMethodFault))
         {
            // This branch also runs when the SRM chain found no matching type or when a fault
            // constructor threw, so any wire fault reaches a conversion.
            srmMethodFault = (MethodFault)Vim.VIConvert.ToVim(faultMessage);
         }
         return srmMethodFault;
      }

      /// <summary>
      /// Converts a view fault to its wire form. The result is null for a null fault, and also when
      /// TryConvertToWsdlMethodFault returns false because something threw during the conversion.
      /// </summary>
      private static WsdlTypes.MethodFault ToWsdl(MethodFault faultMessage)
      {
         WsdlTypes.MethodFault methodFault;
         // The null check must come before the Try call, because that method throws
         // ArgumentNullException on null input instead of returning false.
         if (faultMessage == null || !TryConvertToWsdlMethodFault(faultMessage, out methodFault))
         {
            methodFault = null;
         }
         return methodFault;
      }

      /// <summary>
      /// Tries to wrap a wire fault in its matching view SRM fault class, each built by passing the
      /// wire fault to its constructor. It returns true with a new view fault when the runtime type
      /// matches a listed type. It returns false with null when no listed type matches or when a
      /// constructor throws.
      /// </summary>
      public static bool TryConvertToSrmMethodFault(
          WsdlTypes.MethodFault methodFault, out MethodFault vimMethodFault)
      {
         // The null check is outside the try block, so this exception reaches the caller and is
         // not turned into a false result.
         if (methodFault == null)
         {
            throw new ArgumentNullException(nameof(methodFault));
         }

         // The checks use is, so a fault matches the first listed type it is or derives from. When
         // one listed wire type derives from another, the derived type must appear earlier in the
         // chain, or it is wrapped as its base type.
         try
         {
            if (methodFault is WsdlTypes.SrmFaultAlreadyLoggedInFault)
            {
               vimMethodFault = new SrmFaultAlreadyLoggedInFault((WsdlTypes.SrmFaultAlreadyLoggedInFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultConnectionDownFault)
            {
               vimMethodFault = new SrmFaultConnectionDownFault((WsdlTypes.SrmFaultConnectionDownFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultConnectionLimitReached)
            {
               vimMethodFault = new SrmFaultConnectionLimitReached((WsdlTypes.SrmFaultConnectionLimitReached)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultDependencyConflict)
            {
               vimMethodFault = new SrmFaultDependencyConflict((WsdlTypes.SrmFaultDependencyConflict)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultDuplicateName)
            {
               vimMethodFault = new SrmFaultDuplicateName((WsdlTypes.SrmFaultDuplicateName)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInsufficientLicensesFault)
            {
               vimMethodFault = new SrmFaultInsufficientLicensesFault((WsdlTypes.SrmFaultInsufficientLicensesFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInternalError)
            {
               vimMethodFault = new SrmFaultInternalError((WsdlTypes.SrmFaultInternalError)methodFault);

            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidArgument)
            {
               vimMethodFault = new SrmFaultInvalidArgument((WsdlTypes.SrmFaultInvalidArgument)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidLogin)
            {
               vimMethodFault = new SrmFaultInvalidLogin((WsdlTypes.SrmFaultInvalidLogin)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidPrimaryFolder)
            {
               vimMethodFault = new SrmFaultInvalidPrimaryFolder((WsdlTypes.SrmFaultInvalidPrimaryFolder)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidPrimaryNetwork)
            {
               vimMethodFault = new SrmFaultInvalidPrimaryNetwork((WsdlTypes.SrmFaultInvalidPrimaryNetwork)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidSecondaryFolder)
            {
               vimMethodFault = new SrmFaultInvalidSecondaryFolder((WsdlTypes.SrmFaultInvalidSecondaryFolder)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidSecondaryNetwork)
            {
               vimMethodFault = new SrmFaultInvalidSecondaryNetwork((WsdlTypes.SrmFaultInvalidSecondaryNetwork)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidState)
            {
               vimMethodFault = new SrmFaultInvalidState((WsdlTypes.SrmFaultInvalidState)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultNoPermission)
            {
               vimMethodFault = new SrmFaultNoPermission((WsdlTypes.SrmFaultNoPermission)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultNotAuthenticated)
            {
               vimMethodFault = new SrmFaultNotAuthenticated((WsdlTypes.SrmFaultNotAuthenticated)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultPromptNotFound)
            {
               vimMethodFault = new SrmFaultPromptNotFound((WsdlTypes.SrmFaultPromptNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultProtectionGroupNotEmpty)
            {
               vimMethodFault = new SrmFaultProtectionGroupNotEmpty((WsdlTypes.SrmFaultProtectionGroupNotEmpty)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultProtectionGroupNotFound)
            {
               vimMethodFault = new SrmFaultProtectionGroupNotFound((WsdlTypes.SrmFaultProtectionGroupNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultRecoveryPlanLocked)
            {
               vimMethodFault = new SrmFaultRecoveryPlanLocked((WsdlTypes.SrmFaultRecoveryPlanLocked)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultRecoveryPlanNotFound)
            {
               vimMethodFault = new SrmFaultRecoveryPlanNotFound((WsdlTypes.SrmFaultRecoveryPlanNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultRecoveryResultNotFound)
            {
               vimMethodFault = new SrmFaultRecoveryResultNotFound((WsdlTypes.SrmFaultRecoveryResultNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultRemoteSiteNotEnabled)
            {
               vimMethodFault = new SrmFaultRemoteSiteNotEnabled((WsdlTypes.SrmFaultRemoteSiteNotEnabled)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultReplicationProviderFault)
            {
               vimMethodFault = new SrmFaultReplicationProviderFault((WsdlTypes.SrmFaultReplicationProviderFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultStringArgumentTooLong)
            {
               vimMethodFault = new SrmFaultStringArgumentTooLong((WsdlTypes.SrmFaultStringArgumentTooLong)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownPrimaryFolder)
            {
               vimMethodFault = new SrmFaultUnknownPrimaryFolder((WsdlTypes.SrmFaultUnknownPrimaryFolder)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownPrimaryNetwork)
            {
               vimMethodFault = new SrmFaultUnknownPrimaryNetwork((WsdlTypes.SrmFaultUnknownPrimaryNetwork)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownPrimaryResourcePool)
            {
               vimMethodFault = new SrmFaultUnknownPrimaryResourcePool((WsdlTypes.SrmFaultUnknownPrimaryResourcePool)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownSecondaryFolder)
            {
               vimMethodFault = new SrmFaultUnknownSecondaryFolder((WsdlTypes.SrmFaultUnknownSecondaryFolder)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownSecondaryNetwork)
            {
               vimMethodFault = new SrmFaultUnknownSecondaryNetwork((WsdlTypes.SrmFaultUnknownSecondaryNetwork)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnknownSecondaryResourcePool)
            {
               vimMethodFault = new SrmFaultUnknownSecondaryResourcePool((WsdlTypes.SrmFaultUnknownSecondaryResourcePool)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultVersionConflict)
            {
               vimMethodFault = new SrmFaultVersionConflict((WsdlTypes.SrmFaultVersionConflict)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultVmNotFoundInRecoveryPlan)
            {
               vimMethodFault = new SrmFaultVmNotFoundInRecoveryPlan((WsdlTypes.SrmFaultVmNotFoundInRecoveryPlan)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultIpMappingFault)
            {
               vimMethodFault = new SrmFaultIpMappingFault((WsdlTypes.SrmFaultIpMappingFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultVmNotSupported)
            {
               vimMethodFault = new SrmFaultVmNotSupported((WsdlTypes.SrmFaultVmNotSupported)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultArrayManagerInUse)
            {
               vimMethodFault = new SrmFaultArrayManagerInUse((WsdlTypes.SrmFaultArrayManagerInUse)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultArrayNotFound)
            {
               vimMethodFault = new SrmFaultArrayNotFound((WsdlTypes.SrmFaultArrayNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultArrayPairInUse)
            {
               vimMethodFault = new SrmFaultArrayPairInUse((WsdlTypes.SrmFaultArrayPairInUse)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultArrayPairNotFound)
            {
               vimMethodFault = new SrmFaultArrayPairNotFound((WsdlTypes.SrmFaultArrayPairNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultCannotMapDvsUplinkPortgroup)
            {
               vimMethodFault = new SrmFaultCannotMapDvsUplinkPortgroup((WsdlTypes.SrmFaultCannotMapDvsUplinkPortgroup)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultCannotProtectFTSecondaryVm)
            {
               vimMethodFault = new SrmFaultCannotProtectFTSecondaryVm((WsdlTypes.SrmFaultCannotProtectFTSecondaryVm)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultCannotProtectVm)
            {
               vimMethodFault = new SrmFaultCannotProtectVm((WsdlTypes.SrmFaultCannotProtectVm)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultCommandFailed)
            {
               vimMethodFault = new SrmFaultCommandFailed((WsdlTypes.SrmFaultCommandFailed)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultDeviceBackingConflict)
            {
               vimMethodFault = new SrmFaultDeviceBackingConflict((WsdlTypes.SrmFaultDeviceBackingConflict)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultDevicesNotResolved)
            {
               vimMethodFault = new SrmFaultDevicesNotResolved((WsdlTypes.SrmFaultDevicesNotResolved)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultDuplicateArray)
            {
               vimMethodFault = new SrmFaultDuplicateArray((WsdlTypes.SrmFaultDuplicateArray)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidAdapterConnectionSpec)
            {
               vimMethodFault = new SrmFaultInvalidAdapterConnectionSpec((WsdlTypes.SrmFaultInvalidAdapterConnectionSpec)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultInvalidFolder)
            {
               vimMethodFault = new SrmFaultInvalidFolder((WsdlTypes.SrmFaultInvalidFolder)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultMissingInventoryMapping)
            {
               vimMethodFault = new SrmFaultMissingInventoryMapping((WsdlTypes.SrmFaultMissingInventoryMapping)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultNotEmpty)
            {
               vimMethodFault = new SrmFaultNotEmpty((WsdlTypes.SrmFaultNotEmpty)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultNotSuitablePlaceholderDatastore)
            {
               vimMethodFault = new SrmFaultNotSuitablePlaceholderDatastore((WsdlTypes.SrmFaultNotSuitablePlaceholderDatastore)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultPeerArrayNotFound)
            {
               vimMethodFault = new SrmFaultPeerArrayNotFound((WsdlTypes.SrmFaultPeerArrayNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultProductionVmDeleted)
            {
               vimMethodFault = new SrmFaultProductionVmDeleted((WsdlTypes.SrmFaultProductionVmDeleted)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultProtectionIssue)
            {
               vimMethodFault = new SrmFaultProtectionIssue((WsdlTypes.SrmFaultProtectionIssue)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultRemoteSiteNotInitialized)
            {
               vimMethodFault = new SrmFaultRemoteSiteNotInitialized((WsdlTypes.SrmFaultRemoteSiteNotInitialized)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultReplicatedArrayPairAlreadyExists)
            {
               vimMethodFault = new SrmFaultReplicatedArrayPairAlreadyExists((WsdlTypes.SrmFaultReplicatedArrayPairAlreadyExists)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultStorageAdapterNotFound)
            {
               vimMethodFault = new SrmFaultStorageAdapterNotFound((WsdlTypes.SrmFaultStorageAdapterNotFound)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultStorageMatchingFault)
            {
               vimMethodFault = new SrmFaultStorageMatchingFault((WsdlTypes.SrmFaultStorageMatchingFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultUnableToFindPlaceholderDatastore)
            {
               vimMethodFault = new SrmFaultUnableToFindPlaceholderDatastore((WsdlTypes.SrmFaultUnableToFindPlaceholderDatastore)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultVmAlreadyProtected)
            {
               vimMethodFault = new SrmFaultVmAlreadyProtected((WsdlTypes.SrmFaultVmAlreadyProtected)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmSiteFaultPairOperationInProgress)
            {
               vimMethodFault = new SrmSiteFaultPairOperationInProgress((WsdlTypes.SrmSiteFaultPairOperationInProgress)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmSiteFaultProtectionStillActive)
            {
               vimMethodFault = new SrmSiteFaultProtectionStillActive((WsdlTypes.SrmSiteFaultProtectionStillActive)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmSiteFaultSitePairingFault)
            {
               vimMethodFault = new SrmSiteFaultSitePairingFault((WsdlTypes.SrmSiteFaultSitePairingFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmVvolFaultVvolProviderFault)
            {
               vimMethodFault = new SrmVvolFaultVvolProviderFault((WsdlTypes.SrmVvolFaultVvolProviderFault)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmSiteFaultSuOperationInProgress)
            {
               vimMethodFault = new SrmSiteFaultSuOperationInProgress((WsdlTypes.SrmSiteFaultSuOperationInProgress)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultAlreadyExists)
            {
               vimMethodFault = new SrmFaultAlreadyExists((WsdlTypes.SrmFaultAlreadyExists)methodFault);
            }
            else if (methodFault is WsdlTypes.SrmFaultHbrProviderFault)
            {
               vimMethodFault = new SrmFaultHbrProviderFault((WsdlTypes.SrmFaultHbrProviderFault)methodFault);
            }
            else
            {
               // No listed SRM type matched, so the out value is set to null and false is
               // returned. The caller then uses the general Vim conversion.
               vimMethodFault = null;
               return false;
            }
            // This is reached only after one of the branches above has assigned a view fault.
            return true;
         }
         catch
         {
            // Any exception from a view fault constructor is swallowed here. The caller sees
            // false, exactly as for an unknown type, and falls back to the Vim conversion.
            vimMethodFault = null;
            return false;
         }
      }

      /// <summary>
      /// Builds the wire fault that matches a view fault's runtime type. Type-specific fields are
      /// copied, with references and nested faults going through the ToWsdl overloads, and then the
      /// shared message and cause are copied. Unlike the reverse chain, an unknown type still
      /// succeeds, as a plain wire MethodFault. The method returns false only when something
      /// throws.
      /// </summary>
      public static bool TryConvertToWsdlMethodFault(
          MethodFault vimMethodFault, out WsdlTypes.MethodFault methodFault)
      {
         // This throws rather than returning false, so callers such as the private ToWsdl check
         // for null before calling.
         if (vimMethodFault == null)
         {
            throw new ArgumentNullException(nameof(vimMethodFault));
         }

         try
         {
            // Each branch follows the same two steps: create the wire fault with its specific
            // fields, then call CopySrmFaultData. Both steps are needed, since the initializers
            // never set faultMessage or faultCause. Matching with is means the first listed type
            // that fits is used.
            if (vimMethodFault is SrmFaultAlreadyLoggedInFault)
            {
               methodFault = new WsdlTypes.SrmFaultAlreadyLoggedInFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultConnectionDownFault)
            {
               methodFault = new WsdlTypes.SrmFaultConnectionDownFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultConnectionLimitReached)
            {
               // The connection limit is read from the view fault after a cast. Its value, for
               // example 10, is copied unchanged into connectionLimit.
               methodFault =
                   new WsdlTypes.SrmFaultConnectionLimitReached
                   {
                      connectionLimit = ((SrmFaultConnectionLimitReached)vimMethodFault).ConnectionLimit
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultDependencyConflict)
            {
               methodFault = new WsdlTypes.SrmFaultDependencyConflict();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultDuplicateName)
            {
               methodFault = new WsdlTypes.SrmFaultDuplicateName();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInsufficientLicensesFault)
            {
               methodFault = new WsdlTypes.SrmFaultInsufficientLicensesFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInternalError)
            {
               methodFault =
                   new WsdlTypes.SrmFaultInternalError() { reason = ((SrmFaultInternalError)vimMethodFault).Reason };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidArgument)
            {
               methodFault = new WsdlTypes.SrmFaultInvalidArgument();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidLogin)
            {
               methodFault = new WsdlTypes.SrmFaultInvalidLogin();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidPrimaryFolder)
            {
               // The folder reference goes through the ToWsdl reference overload, so a null Folder
               // gives a null wire folder and not an exception.
               methodFault =
                   new WsdlTypes.SrmFaultInvalidPrimaryFolder
                   {
                      folder = ToWsdl(((SrmFaultInvalidPrimaryFolder)vimMethodFault).Folder)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidPrimaryNetwork)
            {
               methodFault =
                   new WsdlTypes.SrmFaultInvalidPrimaryNetwork
                   {
                      network = ToWsdl(((SrmFaultInvalidPrimaryNetwork)vimMethodFault).Network)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidSecondaryFolder)
            {
               methodFault =
                   new WsdlTypes.SrmFaultInvalidSecondaryFolder
                   {
                      folder = ToWsdl(((SrmFaultInvalidSecondaryFolder)vimMethodFault).Folder),
                      site = ToWsdl(((SrmFaultInvalidSecondaryFolder)vimMethodFault).Site)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidSecondaryNetwork)
            {
               methodFault =
                   new WsdlTypes.SrmFaultInvalidSecondaryNetwork
                   {
                      network = ToWsdl(((SrmFaultInvalidSecondaryNetwork)vimMethodFault).Network),
                      site = ToWsdl(((SrmFaultInvalidSecondaryNetwork)vimMethodFault).Site)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidState)
            {
               methodFault = new WsdlTypes.SrmFaultInvalidState();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultNoPermission)
            {
               // @object is the C# escape for a member named object. The reference is converted
               // with ToWsdl, while the privilege id string is copied as is.
               methodFault =
                   new WsdlTypes.SrmFaultNoPermission
                   {
                      @object = ToWsdl(((SrmFaultNoPermission)vimMethodFault).Object),
                      privilegeId = ((SrmFaultNoPermission)vimMethodFault).PrivilegeId
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultNotAuthenticated)
            {
               methodFault = new WsdlTypes.SrmFaultNotAuthenticated();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultPromptNotFound)
            {
               methodFault = new WsdlTypes.SrmFaultPromptNotFound { key = ((SrmFaultPromptNotFound)vimMethodFault).Key };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultProtectionGroupNotEmpty)
            {
               methodFault = new WsdlTypes.SrmFaultProtectionGroupNotEmpty();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultProtectionGroupNotFound)
            {
               methodFault = new WsdlTypes.SrmFaultProtectionGroupNotFound();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultRecoveryPlanLocked)
            {
               methodFault = new WsdlTypes.SrmFaultRecoveryPlanLocked();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultRecoveryPlanNotFound)
            {
               methodFault = new WsdlTypes.SrmFaultRecoveryPlanNotFound();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultRecoveryResultNotFound)
            {
               methodFault =
                   new WsdlTypes.SrmFaultRecoveryResultNotFound
                   {
                      runKey = ((SrmFaultRecoveryResultNotFound)vimMethodFault).RunKey
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultRemoteSiteNotEnabled)
            {
               methodFault = new WsdlTypes.SrmFaultRemoteSiteNotEnabled();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultReplicationProviderFault)
            {
               // The nested replication provider fault is converted through the ToWsdl overload
               // for its type, so its own structure is rebuilt and not copied by reference.
               methodFault =
                   new WsdlTypes.SrmFaultReplicationProviderFault()
                   {
                      fault = ToWsdl(((SrmFaultReplicationProviderFault)vimMethodFault).Fault)

                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultStringArgumentTooLong)
            {
               methodFault =
                   new WsdlTypes.SrmFaultStringArgumentTooLong
                   {
                      invalidProperty = ((SrmFaultStringArgumentTooLong)vimMethodFault).InvalidProperty,
                      maxSize = ((SrmFaultStringArgumentTooLong)vimMethodFault).MaxSize
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownPrimaryFolder)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownPrimaryFolder
                   {
                      folder = ToWsdl(((SrmFaultUnknownPrimaryFolder)vimMethodFault).Folder)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownPrimaryNetwork)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownPrimaryNetwork
                   {
                      network = ToWsdl(((SrmFaultUnknownPrimaryNetwork)vimMethodFault).Network)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownPrimaryResourcePool)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownPrimaryResourcePool
                   {
                      pool = ToWsdl(((SrmFaultUnknownPrimaryResourcePool)vimMethodFault).Pool)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownSecondaryFolder)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownSecondaryFolder
                   {
                      folder = ToWsdl(((SrmFaultUnknownSecondaryFolder)vimMethodFault).Folder),
                      primaryObjects = ToWsdl(((SrmFaultUnknownSecondaryFolder)vimMethodFault).PrimaryObjects),
                      site = ToWsdl(((SrmFaultUnknownSecondaryFolder)vimMethodFault).Site)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownSecondaryNetwork)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownSecondaryNetwork
                   {
                      network = ToWsdl(((SrmFaultUnknownSecondaryNetwork)vimMethodFault).Network),
                      primaryObjects = ToWsdl(((SrmFaultUnknownSecondaryNetwork)vimMethodFault).PrimaryObjects),
                      site = ToWsdl(((SrmFaultUnknownSecondaryNetwork)vimMethodFault).Site)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnknownSecondaryResourcePool)
            {
               methodFault =
                   new WsdlTypes.SrmFaultUnknownSecondaryResourcePool
                   {
                      pool = ToWsdl(((SrmFaultUnknownSecondaryResourcePool)vimMethodFault).Pool),
                      primaryObjects = ToWsdl(((SrmFaultUnknownSecondaryResourcePool)vimMethodFault).PrimaryObjects),
                      site = ToWsdl(((SrmFaultUnknownSecondaryResourcePool)vimMethodFault).Site)
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultVersionConflict)
            {
               methodFault = new WsdlTypes.SrmFaultVersionConflict();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultVmNotFoundInRecoveryPlan)
            {
               methodFault = new WsdlTypes.SrmFaultVmNotFoundInRecoveryPlan();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultIpMappingFault)
            {
               methodFault =
               new WsdlTypes.SrmFaultIpMappingFault
               {
                  name = ((SrmFaultIpMappingFault)vimMethodFault).Name,
                  param = ((SrmFaultIpMappingFault)vimMethodFault).Param
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultVmNotSupported)
            {
               methodFault =
               new WsdlTypes.SrmFaultVmNotSupported
               {
                  operation = ((SrmFaultVmNotSupported)vimMethodFault).Operation,
                  vmName = ((SrmFaultVmNotSupported)vimMethodFault).VmName,
                  vmRef = ToWsdl(((SrmFaultVmNotSupported)vimMethodFault).VmRef)
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultArrayManagerInUse)
            {
               methodFault =
               new WsdlTypes.SrmFaultArrayManagerInUse
               {
                  name = ((SrmFaultArrayManagerInUse)vimMethodFault).Name,
                  arrayManager = ToWsdl(((SrmFaultArrayManagerInUse)vimMethodFault).ArrayManager)
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultArrayNotFound)
            {
               methodFault =
               new WsdlTypes.SrmFaultArrayNotFound
               {
                  id = ((SrmFaultArrayNotFound)vimMethodFault).Id,
                  siteName = ((SrmFaultArrayNotFound)vimMethodFault).SiteName,
                  siteUuid = ((SrmFaultArrayNotFound)vimMethodFault).SiteUuid
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultArrayPairInUse)
            {
               methodFault =
               new WsdlTypes.SrmFaultArrayPairInUse
               {
                  name = ((SrmFaultArrayPairInUse)vimMethodFault).Name,
                  id = ((SrmFaultArrayPairInUse)vimMethodFault).Id,
                  peerId = ((SrmFaultArrayPairInUse)vimMethodFault).PeerId,
                  peerName = ((SrmFaultArrayPairInUse)vimMethodFault).PeerName,
                  arrayPair = ToWsdl(((SrmFaultArrayPairInUse)vimMethodFault).ArrayPair)
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultArrayPairNotFound)
            {
               methodFault =
               new WsdlTypes.SrmFaultArrayPairNotFound
               {
                  name = ((SrmFaultArrayPairNotFound)vimMethodFault).Name,
                  id = ((SrmFaultArrayPairNotFound)vimMethodFault).Id,
                  peerId = ((SrmFaultArrayPairNotFound)vimMethodFault).PeerId,
                  peerName = ((SrmFaultArrayPairNotFound)vimMethodFault).PeerName,
                  arrayPair = ToWsdl(((SrmFaultArrayPairNotFound)vimMethodFault).ArrayPair)
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultCannotMapDvsUplinkPortgroup)
            {
               methodFault =
               new WsdlTypes.SrmFaultCannotMapDvsUplinkPortgroup
               {
                  network = ToWsdl(((SrmFaultCannotMapDvsUplinkPortgroup)vimMethodFault).Network)
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultCannotProtectFTSecondaryVm)
            {
               methodFault =
               new WsdlTypes.SrmFaultCannotProtectFTSecondaryVm
               {
                  vm = ToWsdl(((SrmFaultCannotProtectFTSecondaryVm)vimMethodFault).Vm),
                  vmName = ((SrmFaultCannotProtectFTSecondaryVm)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultCannotProtectVm)
            {
               methodFault =
               new WsdlTypes.SrmFaultCannotProtectVm
               {
                  vm = ToWsdl(((SrmFaultCannotProtectVm)vimMethodFault).Vm),
                  vmName = ((SrmFaultCannotProtectVm)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultCommandFailed)
            {
               methodFault =
               new WsdlTypes.SrmFaultCommandFailed { commandName = ((SrmFaultCommandFailed)vimMethodFault).CommandName };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultDeviceBackingConflict)
            {
               methodFault =
               new WsdlTypes.SrmFaultDeviceBackingConflict
               {
                  vm = ToWsdl(((SrmFaultDeviceBackingConflict)vimMethodFault).Vm),
                  vmName = ((SrmFaultDeviceBackingConflict)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultDevicesNotResolved)
            {
               methodFault =
               new WsdlTypes.SrmFaultDevicesNotResolved
               {
                  vm = ToWsdl(((SrmFaultDevicesNotResolved)vimMethodFault).Vm),
                  vmName = ((SrmFaultDevicesNotResolved)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultDuplicateArray)
            {
               // SraName is converted with a null-conditional call, so a null SraName leaves
               // sraName null instead of throwing. The two array manager references use the ToWsdl
               // reference overload.
               methodFault =
               new WsdlTypes.SrmFaultDuplicateArray
               {
                  arrayManager = ToWsdl(((SrmFaultDuplicateArray)vimMethodFault).ArrayManager),
                  anotherArrayManager = ToWsdl(((SrmFaultDuplicateArray)vimMethodFault).AnotherArrayManager),
                  sraName = ((SrmFaultDuplicateArray)vimMethodFault).SraName?.ToWsdl(),
                  sraUuid = ((SrmFaultDuplicateArray)vimMethodFault).SraUuid,
                  arrayId = ((SrmFaultDuplicateArray)vimMethodFault).ArrayId
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidAdapterConnectionSpec)
            {
               methodFault =
               new WsdlTypes.SrmFaultInvalidAdapterConnectionSpec
               {
                  key = ((SrmFaultInvalidAdapterConnectionSpec)vimMethodFault).Key
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultInvalidFolder)
            {
               methodFault =
               new WsdlTypes.SrmFaultInvalidFolder
               {
                  target = ToWsdl(((SrmFaultInvalidFolder)vimMethodFault).Target),
                  folderName = ((SrmFaultInvalidFolder)vimMethodFault).FolderName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultMissingInventoryMapping)
            {
               methodFault =
               new WsdlTypes.SrmFaultMissingInventoryMapping
               {
                  vm = ToWsdl(((SrmFaultMissingInventoryMapping)vimMethodFault).Vm),
                  vmName = ((SrmFaultMissingInventoryMapping)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultNotEmpty)
            {
               methodFault = new WsdlTypes.SrmFaultNotEmpty();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultNotSuitablePlaceholderDatastore)
            {
               methodFault =
               new WsdlTypes.SrmFaultNotSuitablePlaceholderDatastore
               {
                  datastore = ToWsdl(((SrmFaultNotSuitablePlaceholderDatastore)vimMethodFault).Datastore),
                  name = ((SrmFaultNotSuitablePlaceholderDatastore)vimMethodFault).Name
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultPeerArrayNotFound)
            {
               methodFault =
               new WsdlTypes.SrmFaultPeerArrayNotFound
               {
                  id = ((SrmFaultPeerArrayNotFound)vimMethodFault).Id,
                  peerId = ((SrmFaultPeerArrayNotFound)vimMethodFault).PeerId,
                  siteName = ((SrmFaultPeerArrayNotFound)vimMethodFault).SiteName,
                  siteUuid = ((SrmFaultPeerArrayNotFound)vimMethodFault).SiteUuid
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultProductionVmDeleted)
            {
               methodFault = new WsdlTypes.SrmFaultProductionVmDeleted();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultProtectionIssue)
            {
               methodFault = new WsdlTypes.SrmFaultProtectionIssue();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultRemoteSiteNotInitialized)
            {
               methodFault = new WsdlTypes.SrmFaultRemoteSiteNotInitialized();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultReplicatedArrayPairAlreadyExists)
            {
               methodFault =
               new WsdlTypes.SrmFaultReplicatedArrayPairAlreadyExists
               {
                  arrayId = ((SrmFaultReplicatedArrayPairAlreadyExists)vimMethodFault).ArrayId,
                  peerArrayId = ((SrmFaultReplicatedArrayPairAlreadyExists)vimMethodFault).PeerArrayId,
                  sraUuid = ((SrmFaultReplicatedArrayPairAlreadyExists)vimMethodFault).SraUuid
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultStorageAdapterNotFound)
            {
               methodFault =
               new WsdlTypes.SrmFaultStorageAdapterNotFound
               {
                  uuid = ((SrmFaultStorageAdapterNotFound)vimMethodFault).Uuid
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultStorageMatchingFault)
            {
               methodFault = new WsdlTypes.SrmFaultStorageMatchingFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultUnableToFindPlaceholderDatastore)
            {
               methodFault =
               new WsdlTypes.SrmFaultUnableToFindPlaceholderDatastore
               {
                  hostOrCluster = ToWsdl(((SrmFaultUnableToFindPlaceholderDatastore)vimMethodFault).HostOrCluster),
                  name = ((SrmFaultUnableToFindPlaceholderDatastore)vimMethodFault).Name
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultVmAlreadyProtected)
            {
               methodFault =
               new WsdlTypes.SrmFaultVmAlreadyProtected
               {
                  vm = ToWsdl(((SrmFaultVmAlreadyProtected)vimMethodFault).Vm),
                  vmName = ((SrmFaultVmAlreadyProtected)vimMethodFault).VmName
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmSiteFaultPairOperationInProgress)
            {
               methodFault = new WsdlTypes.SrmSiteFaultPairOperationInProgress();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmSiteFaultProtectionStillActive)
            {
               methodFault = new WsdlTypes.SrmSiteFaultProtectionStillActive();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmSiteFaultSitePairingFault)
            {
               methodFault =
               new WsdlTypes.SrmSiteFaultSitePairingFault
               {
                  name = ((SrmSiteFaultSitePairingFault)vimMethodFault).Name,
                  uuid = ((SrmSiteFaultSitePairingFault)vimMethodFault).Uuid
               };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmVvolFaultVvolProviderFault)
            {
               methodFault = new WsdlTypes.SrmVvolFaultVvolProviderFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmSiteFaultSuOperationInProgress)
            {
               methodFault = new WsdlTypes.SrmSiteFaultSuOperationInProgress();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultAlreadyExists)
            {
               methodFault =
                   new WsdlTypes.SrmFaultAlreadyExists
                   {
                      name = ((SrmFaultAlreadyExists)vimMethodFault).Name
                   };
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else if (vimMethodFault is SrmFaultHbrProviderFault)
            {
               methodFault = new WsdlTypes.SrmFaultHbrProviderFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            else
            {
               // A view fault of any type not listed above still produces a wire fault. It becomes
               // a plain MethodFault that keeps only the message and cause, and its specific
               // fields are dropped.
               methodFault = new WsdlTypes.MethodFault();
               CopySrmFaultData(vimMethodFault, methodFault);
            }
            // Every branch, including the fallback, assigns methodFault, so reaching here always
            // means a usable wire fault.
            return true;
         }
         catch
         {
            // An exception thrown while building or filling the wire fault lands here. The private
            // ToWsdl caller then treats the fault as null.
            methodFault = null;
            return false;
         }
      }

      /// <summary>
      /// Builds an SrmTaskInfo from a wire TaskInfo as an extension method. Scalar fields are
      /// copied unchanged. References go through the reference ToView, description and error
      /// through their ToView overloads, and state is mapped by enum name. Result is passed through
      /// ConvertToSrmObject only when it is non-null. A null task info gives null.
      /// </summary>
      public static SrmTaskInfo ToView(this WsdlTypes.TaskInfo wsdlObject)
      {
         if (wsdlObject == null)
         {
            return null;
         }

         // Locked is converted to a list of view references and then to an array with the ToArray
         // helper below, so a null locked array stays null. State maps, for example, a wire state
         // named "success" to the Vim TaskInfoState member with the same name, ignoring case.
         return new SrmTaskInfo()
         {
            Cancelable = wsdlObject.cancelable,
            Cancelled = wsdlObject.cancelled,
            ChangeTag = wsdlObject.changeTag,
            CompleteTime = wsdlObject.completeTime,
            Description = ToView(wsdlObject.description),
            DescriptionId = wsdlObject.descriptionId,
            EntityMoRef = Convert.ToView(wsdlObject.entity),
            EntityName = wsdlObject.entityName,
            Error = ToView(wsdlObject.error),
            EventChainId = wsdlObject.eventChainId,
            Key = wsdlObject.key,
            Locked = ToArray(ToView(wsdlObject.locked)),
            Name = wsdlObject.name,
            ParentTaskKey = wsdlObject.parentTaskKey,
            Progress = wsdlObject.progress,
            QueueTime = wsdlObject.queueTime,
            Reason = new TaskReason(),
            Result = (wsdlObject.result == null) ? null :
                     Utils.Convert.ConvertToSrmObject(wsdlObject.result),
            RootTaskKey = wsdlObject.rootTaskKey,
            StartTime = wsdlObject.startTime,
            State = Convert.Enum<WsdlTypes.TaskInfoState, Vim.TaskInfoState>(wsdlObject.state),
            TaskMoRef = Convert.ToView(wsdlObject.task),
         };
      }

      /// <summary>
      /// Converts a list to an array while letting null pass through, which List.ToArray alone
      /// would not allow. SrmTaskInfo uses it for the locked references.
      /// </summary>
      public static T[] ToArray<T>(List<T> list)
      {
         if (list == null)
         {
            return null;
         }

         return list.ToArray();
      }

      /// <summary>
      /// Copies the message and cause, which every fault has, from a wire fault onto a view fault.
      /// source must be non-null. vimFault is not checked, so a null target fails when its first
      /// member is assigned.
      /// </summary>
      public static void CopyVimFaultData(
          MethodFault vimFault, WsdlTypes.MethodFault source)
      {
         if (source == null)
         {
            throw new ArgumentNullException(nameof(source));
         }

         // Both members are converted, not assigned. The message array becomes view
         // LocalizableMessages, and the cause goes through the private fault ToView, so a nested
         // SRM fault keeps its specific type.
         vimFault.FaultMessage = ToView(source.faultMessage);
         vimFault.FaultCause = ToView(source.faultCause);
      }

      /// <summary>
      /// The reverse of CopyVimFaultData. Every branch of TryConvertToWsdlMethodFault calls it
      /// after creating the wire fault, so each wire fault carries the message and cause of the
      /// view fault.
      /// </summary>
      public static void CopySrmFaultData(
          MethodFault source, WsdlTypes.MethodFault wsdlFault)
      {
         if (source == null)
         {
            throw new ArgumentNullException(nameof(source));
         }

         // The cause goes through the private ToWsdl fault overload, which recurses into
         // TryConvertToWsdlMethodFault. A chain of causes is therefore converted level by level
         // until a null cause.
         wsdlFault.faultMessage = ToWsdl(source.FaultMessage);
         wsdlFault.faultCause = ToWsdl(source.FaultCause);
      }

      /// <summary>
      /// Parses a version string and returns null instead of throwing when the string cannot be
      /// parsed. For example, "6.5.0" gives version 6.5.0, while "abc", a single number such as
      /// "6", or a component too large for an int gives null.
      /// </summary>
      public static Version ToVersion(this string version)
      {
         Version v = null;

         // Null and empty strings skip parsing and return null, so the Version constructor never
         // sees them.
         if (!string.IsNullOrEmpty(version))
         {
            try
            {
               // The Version constructor needs two to four numeric parts. "6" fails with
               // ArgumentException and "a.b" with FormatException. A negative part such as "-1.0"
               // raises ArgumentOutOfRangeException, which derives from ArgumentException and is
               // caught as well.
               v = new Version(version);
            }
            catch (ArgumentException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
         }

         // v is still null when the input was null or empty, or when any of the three caught
         // exceptions was raised.
         return v;
      }

      /// <summary>
      /// Converts a loosely typed wire value, such as a task result, into its view form by testing
      /// its runtime type. Only references, array info arrays, add-datastore result arrays,
      /// remove-datastore results and remote sites are converted. Any other object is returned
      /// unchanged, so an int or string result passes through as it is.
      /// </summary>
      public static object ConvertToSrmObject(object wsdlObject)
      {
         object output = null;

         if (wsdlObject == null)
         {
            output = null;
         }
         else if (wsdlObject is WsdlTypes.ManagedObjectReference)
         {
            // A single wire reference becomes a view ManagedObjectReference through the ToView
            // extension, copying its type and value.
            output = ToView((WsdlTypes.ManagedObjectReference)wsdlObject);
         }
         else if (wsdlObject is WsdlTypes.SrmArrayInfo[])
         {
            var wsdlArrayInfoList = wsdlObject as WsdlTypes.SrmArrayInfo[];

            // Each wire array info is wrapped by the SrmArrayInfo constructor, and the query
            // result is copied to a new array. Two wire entries give a two-element view array in
            // the same order.
            output = (wsdlObject as WsdlTypes.SrmArrayInfo[] == null) ? null :
                     (from arrayInfo in wsdlArrayInfoList select new SrmArrayInfo(arrayInfo)).ToArray();
         }
         else if (wsdlObject is WsdlTypes.SrmPlaceholderDatastoreManagerAddDatastoreResult[])
         {
            var wrsdlKeyList = wsdlObject as WsdlTypes.SrmPlaceholderDatastoreManagerAddDatastoreResult[];

            // The add-datastore results are handled the same way, one view result per wire result,
            // collected into an array.
            output = (wsdlObject as WsdlTypes.SrmPlaceholderDatastoreManagerAddDatastoreResult[] == null) ? null :
                     (from wsdlItem in wrsdlKeyList select new SrmPlaceholderDatastoreManagerAddDatastoreResult(wsdlItem)).ToArray();
         }
         else if (wsdlObject is WsdlTypes.SrmPlaceholderDatastoreManagerRemoveDatastoreResult)
         {
            // A single remove-datastore result is wrapped directly, because it arrives as one
            // object and not as an array.
            output = new SrmPlaceholderDatastoreManagerRemoveDatastoreResult(wsdlObject as WsdlTypes.SrmPlaceholderDatastoreManagerRemoveDatastoreResult);
         }
         else if (wsdlObject is WsdlTypes.SrmRemoteSite)
         {
            output = new SrmRemoteSite(wsdlObject as WsdlTypes.SrmRemoteSite);
         }
         else
         {
            // Unrecognised types are passed back unchanged, so callers may get a wire object or a
            // primitive rather than a view type.
            output = wsdlObject;
         }
         return output;
      }

      #endregion SRM to VC conversions
   }
}
