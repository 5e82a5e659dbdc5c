/*
 * Holds the description of one component: the name of its implementing type, whether it is a
 * snap-in, the services it provides, requires and extends, its version, and a name and assembly.
 * It is plain mutable state marked [Serializable]. It can be filled either through the
 * parameterless constructor and the property setters, or through the six-argument constructor,
 * which leaves Name and Assembly null until they are set.
 */
namespace EvteTo.VimAutomation.Sdk.Impl.V1.ComponentManagement
{
   using System;


   /// <summary>
   /// With [Serializable], the serializers that honour this attribute can persist instances, and
   /// every field type stored here must then be serializable as well.
   /// </summary>
   [Serializable]
   public class ComponentDescriptor
   {
      /// <summary>
      /// Leaves every field at its default, null or false, so a caller or a serializer can fill the
      /// properties one by one.
      /// </summary>
      public ComponentDescriptor()
      {
      }

      public ComponentDescriptor(
         String componentTypeName,
         Boolean isSnapin,
         ServiceDescriptor[] providedServiceList,
         ServiceDescriptor[] requiredServiceList,
         ExtendedServiceDescriptor[] extendedServiceList,
         SnapinVersionImpl version
         )
      {
         // The componentTypeName argument is stored as ImplementingType, not as Name.
         _implementingType = componentTypeName;
         _isSnapin = isSnapin;
         // The array references are stored as given and not copied, so later changes to the
         // caller's arrays show through these properties.
         _providedServiceList = providedServiceList;
         _requiredServiceList = requiredServiceList;
         _extendedServiceList = extendedServiceList;
         _version = version;
      }

      public String Name
      {
         get
         {
            return _name;
         }

         set
         {
            _name = value;
         }
      }

      public String Assembly
      {
         get
         {
            return _assembly;
         }

         set
         {
            _assembly = value;
         }
      }

      public String ImplementingType
      {
         get
         {
            return _implementingType;
         }

         set
         {
            _implementingType = value;
         }
      }

      public Boolean IsSnapin
      {
         get
         {
            return _isSnapin;
         }

         set
         {
            _isSnapin = value;
         }
      }

      public ServiceDescriptor[] ProvidedServiceList
      {
         get
         {
            return _providedServiceList;
         }

         set
         {
            _providedServiceList = value;
         }
      }

      public ServiceDescriptor[] RequiredServiceList
      {
         get
         {
            return _requiredServiceList;
         }

         set
         {
            _requiredServiceList = value;
         }
      }

      public ExtendedServiceDescriptor[] ExtendedServiceList
      {
         get
         {
            return _extendedServiceList;
         }

         set
         {
            _extendedServiceList = value;
         }
      }

      public SnapinVersionImpl Version
      {
         get
         {
            return _version;
         }

         set
         {
            _version = value;
         }
      }

      private String _name;
      private String _assembly;
      private String _implementingType;
      private Boolean _isSnapin;
      private ServiceDescriptor[] _providedServiceList;
      private ServiceDescriptor[] _requiredServiceList;
      private ExtendedServiceDescriptor[] _extendedServiceList;
      private SnapinVersionImpl _version;
   }
}
