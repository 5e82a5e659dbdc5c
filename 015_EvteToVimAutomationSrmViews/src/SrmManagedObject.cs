/*
 * Base for the SRM view objects: holds the view-layer reference and the owning client, and exposes
 * This, the WSDL form of the reference that subclasses put in each request's _this field.
 */
using System;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmManagedObject : SrmObject
   {
      private ManagedObjectReference _moRef;

      public virtual ManagedObjectReference MoRef
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return _moRef; }
         [System.Diagnostics.DebuggerStepThrough]
         set { _moRef = value; }
      }

      /// <summary>
      /// Converted from MoRef on every access, so a changed MoRef is picked up by the next request.
      /// </summary>
      protected internal WsdlTypes.ManagedObjectReference This
      {
         get { return MoRef.ToWsdl(); }
      }

      internal SrmClient Client { get; set; }

      protected virtual WsdlTypes.SrmPortType SrmService
      {
         get { return Client.SrmService; }
      }

      /// <summary>
      /// If the object gets a fault exception, this method can convert the fault to a readable client side exception
      /// </summary>
      protected virtual Converter<Exception, Exception> CustomExceptionConverter { get; set; }

      /// <summary>
      /// Leaves both fields unset for subclasses that assign MoRef and Client afterwards.
      /// </summary>
      public SrmManagedObject() { }

      public SrmManagedObject(ManagedObjectReference moRef, SrmClient client)
      {
         _moRef = moRef;
         Client = client;
      }
   }
}
