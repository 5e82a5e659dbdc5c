using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Provider;
using EvteTo.VimAutomation.ViCore.Util10Ps.Resources;
using EvteTo.VimAutomation.ViCore.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.Provider
{
	/// <summary>
	///   Upon binding to parameters of this type, the PowerShell runtime will convert a binding object to type <c>StringWrapperDatastoreItem</c> before bindings to this type.
	/// </summary>
	public class DatastoreItemTransformationAttributte : ArgumentTransformationAttribute
	{
		/// <summary>
		/// A collection becomes an object array with each element converted in order; null input
		/// passes through as null.
		/// </summary>
		public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
		{
			object returnObject = inputData;
			if (inputData != null)
			{
				if (inputData is System.Collections.ICollection)
				{
					System.Collections.ArrayList result = new System.Collections.ArrayList();
					foreach (object o in (System.Collections.ICollection)inputData)
					{
						result.Add(TransformSingleItem(o));
					}
					returnObject = result.ToArray(typeof(object));
				}
				else
				{
					returnObject = TransformSingleItem(inputData);
				}
			}
			return returnObject;
		}

		/// <summary>
		/// If <c>inputObject</c> is of type <see cref="DatastoreItem"/>, returns
		/// <c>inputObject</c>. 
		/// This method also checks if <c>inputObject</c> is an (unboxed) instance of type PSObject, 
		/// checks its BaseObject and unboxes it, before checking the unboxed object type. 
		/// If the BaseObject type is of type Datastore, the return value will be a <see cref="StringWrapperDatastoreItem"/>
		/// initialized with the datastore browser path. 
		/// If the BaseObject type is of type string, the return value will be
		/// a <see cref="StringWrapperDatastoreItem"/> initialized with the BaseObject value.
		/// Otherwise, <c>inputObject</c> will be returned.
		/// </summary>
		/// <param name='inputObject'>
		/// Object to be converted.
		/// </param>
		private static object TransformSingleItem(object inputObject)
		{
			// Wrapped values are unwrapped first so the type checks below see the real object.
			if (inputObject is PSObject)
			{
				inputObject = ((PSObject)inputObject).BaseObject;
			}
			

			object transformedObject;
			// Existing DatastoreItem values win over the Datastore and string cases; unknown types
			// pass through for normal binding to reject.
			if (inputObject is DatastoreItem)
			{
				transformedObject = inputObject;
			}
			else
			if (inputObject is Datastore)
			{
				transformedObject = new StringWrapperDatastoreItem(((Datastore)inputObject).DatastoreBrowserPath);
			}
			else
			if (inputObject is String)
			{
				transformedObject = new StringWrapperDatastoreItem((string)inputObject);
			}
			else
			{
				transformedObject = inputObject;
			}

			return transformedObject;
		}
	}
}
