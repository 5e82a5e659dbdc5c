using System;
using System.Diagnostics;
using System.Reflection;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.Provider
{
	/// <summary>
	/// This attribute must be used to specifiy the properties where the context will be set and, optionally,
	/// the context types accepted by this property.
	/// Additionally, the <c>SearchUp</c> fields control how the provider will try to apply the PSDrive context
	/// to this parameter. When enabled, the provider will go up the current location hierarchy to find a valid object
	/// to apply as the context. When disabled, the provider only applies the context if it exactly matches the current
	/// location object. A common scenario for disabling this flag is when this object is a parameter to a child object provider. When enabled, 
	/// the parent PSDrive will apply it's context to the child object provider that require a parent to be set. When
	/// disabling or when the child object provider wants to control the parent context, this flag may be set to false.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true) ]
	public class ProviderContextAttribute : Attribute
	{
		/// <summary>
		/// Receives the attribute and the property it decorates, and returns whether context should
		/// be applied.
		/// </summary>
		public delegate bool ShouldApplyContextCallback(ProviderContextAttribute attribute, PropertyInfo property);

		/// <summary>
		/// The delegate to call to determine if context should be applied to this property.
		/// The delegate must ensure that the result is true when context should be applied, and false
		/// otherwise. The type of property is not necessarily the same type as the current location
		/// object.
		/// </summary>
		[Obsolete("This functionality is no longer supported")]
		public ShouldApplyContextCallback ShouldApplyContext 
		{ 
			[DebuggerStepThrough] get { return _shouldApplyContext; }
			[DebuggerStepThrough] set { _shouldApplyContext = value; }
		}
		/// <summary>
		/// The default accepts every property, so leaving the callback unset never blocks context.
		/// </summary>
		private ShouldApplyContextCallback _shouldApplyContext = (attribute, property) => { return true; };

		private bool _searchUp;

		/// <summary>
		/// Defines if the driver should search up the location hierarchy when working with this parameter. This allows
		/// the provider to automatically track the status of the PSDrive without requiring the user to issue the CD
		/// command again when using a sub-object.
		/// </summary>
		public bool SearchUp 
		{ 
			[DebuggerStepThrough] get { return _searchUp; }
			[DebuggerStepThrough] set { _searchUp = value; }
		}

		/// <summary>
		/// Defines what acceptable types are supported for this parameter. This is used when searching up the
		/// parameter hierarchy since the type of the current location may not be the same as the parameter type.
		/// </summary>
		private Type _acceptableType;
		/// <summary>
		/// Null when not set; it is meant for searching up the location hierarchy, where the
		/// location type can differ from the property type.
		/// </summary>
		public Type AcceptableType 
		{ 
			[DebuggerStepThrough] get { return _acceptableType; }
			[DebuggerStepThrough] set { _acceptableType = value; }
		}

	}
}
