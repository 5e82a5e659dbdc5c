/*
 * Defines view-side fault classes that mirror SRM service faults from the WsdlTypes namespace.
 * Each class derives from the Vim MethodFault or RuntimeFault base and has two constructors: a
 * parameterless one and a converting one that takes the matching WsdlTypes fault. The converting
 * constructor first hands itself and the source to Convert.CopyVimFaultData, then copies the
 * fault-specific fields. Strings and numbers are assigned as they are, while object references,
 * nested faults and devices go through Convert.ToView overloads. Site and localizable-string
 * members are wrapped in new view objects only when the source value is not null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Srm.Views;

namespace EvteTo.VimAutomation.Srm.Views
{	
	/// <summary>
	/// Carries no fields of its own, so its converting constructor only delegates to
	/// CopyVimFaultData for the data shared by all faults.
	/// </summary>
	public class SrmFaultInvalidArgument : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidArgument(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidArgument methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		/// <summary>
		/// Lets callers build the fault in code without a WSDL source; nothing is copied, so no
		/// fault data from a service reply is present.
		/// </summary>
		public SrmFaultInvalidArgument() {
		}
	}
	public class SrmFaultInvalidLogin : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidLogin(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidLogin methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultInvalidLogin() {
		}
	}
	public class SrmFaultInvalidPrimaryFolder : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidPrimaryFolder(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidPrimaryFolder methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Folder is passed straight to ToView with no null check here, so what a missing
			// folder becomes depends on that converter.
			Folder = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.folder);
		}

		/// <summary>
		/// A default-constructed instance leaves Folder null until it is set through the property.
		/// </summary>
		public SrmFaultInvalidPrimaryFolder() {
		}
		public EvteTo.Vim.ManagedObjectReference Folder { get; set; }
	}
	public class SrmFaultInvalidSecondaryFolder : EvteTo.Vim.MethodFault {
		/// <summary>
		/// Converts the reference and site that identify the rejected secondary folder, after the
		/// shared fault data has been copied.
		/// </summary>
		public SrmFaultInvalidSecondaryFolder(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidSecondaryFolder methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Folder = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.folder);
			// Site is converted only when present: a null WSDL site yields a null Site rather than
			// an empty SrmRemoteSite, so readers must null-check it.
			Site = methodFault.site == null ? null : new SrmRemoteSite(methodFault.site);
		}

		public SrmFaultInvalidSecondaryFolder() {
		}
		public EvteTo.Vim.ManagedObjectReference Folder { get; set; }
		public SrmRemoteSite Site { get; set; }
	}
	public class SrmFaultInvalidSecondaryNetwork : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidSecondaryNetwork(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidSecondaryNetwork methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.network);
			// Same conditional wrapping as in SrmFaultInvalidSecondaryFolder: a null site stays
			// null, otherwise a new SrmRemoteSite is built from it.
			Site = methodFault.site == null ? null : new SrmRemoteSite(methodFault.site);
		}

		public SrmFaultInvalidSecondaryNetwork() {
		}
		public EvteTo.Vim.ManagedObjectReference Network { get; set; }
		public SrmRemoteSite Site { get; set; }
	}
	public class SrmFaultInvalidPrimaryNetwork : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidPrimaryNetwork(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidPrimaryNetwork methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Network is converted with ToView, which takes the WSDL reference and returns the Vim
			// ManagedObjectReference type held by the property.
			Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.network);
		}

		public SrmFaultInvalidPrimaryNetwork() {
		}
		public EvteTo.Vim.ManagedObjectReference Network { get; set; }
	}
	public class SrmFaultInvalidState : EvteTo.Vim.MethodFault {
		public SrmFaultInvalidState(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidState methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultInvalidState() {
		}
	}
	/// <summary>
	/// Derives from RuntimeFault rather than MethodFault, unlike the faults declared before it. The
	/// same RuntimeFault base is used by every fault from SrmFaultArrayManagerInUse to the end of
	/// the namespace.
	/// </summary>
	public class SrmFaultNoPermission : EvteTo.Vim.RuntimeFault {
		public SrmFaultNoPermission(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultNoPermission methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// The WSDL field is named object, a C# keyword, so it is read with the @ prefix and
			// exposed here as Object.
			Object = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.@object);
			// The privilege id string is copied as it is; it is paired with Object to tell which
			// privilege was lacking on which object.
			PrivilegeId = methodFault.privilegeId;
		}

		public SrmFaultNoPermission() {
		}
		public EvteTo.Vim.ManagedObjectReference Object { get; set; }
		public string PrivilegeId { get; set; }
	}
	public class SrmFaultNotAuthenticated : EvteTo.Vim.MethodFault {
		public SrmFaultNotAuthenticated(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultNotAuthenticated methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultNotAuthenticated() {
		}
	}
	public class SrmFaultPromptNotFound : EvteTo.Vim.MethodFault {
		public SrmFaultPromptNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultPromptNotFound methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Key is a plain string copy with no conversion, so it keeps whatever value the
			// service sent, including null.
			Key = methodFault.key;
		}

		public SrmFaultPromptNotFound() {
		}
		public string Key { get; set; }
	}
	public class SrmFaultProtectionGroupNotEmpty : EvteTo.Vim.MethodFault {
		public SrmFaultProtectionGroupNotEmpty(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultProtectionGroupNotEmpty methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultProtectionGroupNotEmpty() {
		}
	}
	public class SrmFaultProtectionGroupNotFound : EvteTo.Vim.MethodFault {
		public SrmFaultProtectionGroupNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultProtectionGroupNotFound methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultProtectionGroupNotFound() {
		}
	}
	public class SrmFaultRecoveryPlanLocked : EvteTo.Vim.MethodFault {
		public SrmFaultRecoveryPlanLocked(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultRecoveryPlanLocked methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultRecoveryPlanLocked() {
		}
	}
	public class SrmFaultRecoveryPlanNotFound : EvteTo.Vim.MethodFault {
		public SrmFaultRecoveryPlanNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultRecoveryPlanNotFound methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultRecoveryPlanNotFound() {
		}
	}
	public class SrmFaultRecoveryResultNotFound : EvteTo.Vim.MethodFault {
		public SrmFaultRecoveryResultNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultRecoveryResultNotFound methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// RunKey is a long copied by value. A default-constructed instance reports 0 here,
			// since nothing assigns it.
			RunKey = methodFault.runKey;
		}

		public SrmFaultRecoveryResultNotFound() {
		}
		public long RunKey { get; set; }
	}
	public class SrmFaultRemoteSiteNotEnabled : EvteTo.Vim.MethodFault {
		public SrmFaultRemoteSiteNotEnabled(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultRemoteSiteNotEnabled methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultRemoteSiteNotEnabled() {
		}
	}
	public class SrmFaultReplicationProviderFault : EvteTo.Vim.MethodFault {
		public SrmFaultReplicationProviderFault(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultReplicationProviderFault methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// The nested fault is converted to a LocalizedMethodFault view. The inner error is
			// read through Fault, while the outer fault's own data comes from CopyVimFaultData.
			Fault = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.fault);
		}

		public SrmFaultReplicationProviderFault() {
		}
		public EvteTo.Vim.LocalizedMethodFault Fault { get; set; }
	}
	public class SrmFaultStringArgumentTooLong : EvteTo.Vim.MethodFault {
		public SrmFaultStringArgumentTooLong(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultStringArgumentTooLong methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			InvalidProperty = methodFault.invalidProperty;
			// MaxSize is an int copied by value. For example, a property limited to 80 characters
			// gives InvalidProperty set to that property's name and MaxSize set to 80.
			MaxSize = methodFault.maxSize;
		}

		public SrmFaultStringArgumentTooLong() {
		}
		public string InvalidProperty { get; set; }
		public int MaxSize { get; set; }
	}
	public class SrmFaultUnknownPrimaryFolder : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownPrimaryFolder(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownPrimaryFolder methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Folder = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.folder);
		}

		public SrmFaultUnknownPrimaryFolder() {
		}
		public EvteTo.Vim.ManagedObjectReference Folder { get; set; }
	}
	public class SrmFaultUnknownPrimaryNetwork : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownPrimaryNetwork(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownPrimaryNetwork methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.network);
		}

		public SrmFaultUnknownPrimaryNetwork() {
		}
		public EvteTo.Vim.ManagedObjectReference Network { get; set; }
	}
	public class SrmFaultUnknownPrimaryResourcePool : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownPrimaryResourcePool(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownPrimaryResourcePool methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Pool goes through the same ToView reference conversion used for folders and
			// networks.
			Pool = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.pool);
		}

		public SrmFaultUnknownPrimaryResourcePool() {
		}
		public EvteTo.Vim.ManagedObjectReference Pool { get; set; }
	}
	public class SrmFaultUnknownSecondaryFolder : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownSecondaryFolder(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownSecondaryFolder methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Folder = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.folder);
			// This ToView overload turns the WSDL collection of primary objects into a List of
			// ManagedObjectReference, as the List-typed PrimaryObjects property requires.
			PrimaryObjects = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.primaryObjects);
			// A missing site stays null here; only a present site is wrapped in a new
			// SrmRemoteSite.
			Site = methodFault.site == null ? null : new SrmRemoteSite(methodFault.site);
		}

		public SrmFaultUnknownSecondaryFolder() {
		}
		public EvteTo.Vim.ManagedObjectReference Folder { get; set; }
		public List<EvteTo.Vim.ManagedObjectReference> PrimaryObjects { get; set; }
		public SrmRemoteSite Site { get; set; }
	}
	public class SrmFaultUnknownSecondaryNetwork : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownSecondaryNetwork(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownSecondaryNetwork methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.network);
			// Converts the primary objects tied to the unknown secondary network in the same way
			// as the folder fault above.
			PrimaryObjects = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.primaryObjects);
			Site = methodFault.site == null ? null : new SrmRemoteSite(methodFault.site);
		}

		public SrmFaultUnknownSecondaryNetwork() {
		}
		public EvteTo.Vim.ManagedObjectReference Network { get; set; }
		public List<EvteTo.Vim.ManagedObjectReference> PrimaryObjects { get; set; }
		public SrmRemoteSite Site { get; set; }
	}
	public class SrmFaultUnknownSecondaryResourcePool : EvteTo.Vim.MethodFault {
		public SrmFaultUnknownSecondaryResourcePool(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultUnknownSecondaryResourcePool methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			Pool = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.pool);
			// The resource-pool variant repeats the reference, list and site conversions of the
			// folder and network variants, in the same order.
			PrimaryObjects = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.primaryObjects);
			Site = methodFault.site == null ? null : new SrmRemoteSite(methodFault.site);
		}

		public SrmFaultUnknownSecondaryResourcePool() {
		}
		public EvteTo.Vim.ManagedObjectReference Pool { get; set; }
		public List<EvteTo.Vim.ManagedObjectReference> PrimaryObjects { get; set; }
		public SrmRemoteSite Site { get; set; }
	}
	public class SrmFaultVersionConflict : EvteTo.Vim.MethodFault {
		public SrmFaultVersionConflict(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultVersionConflict methodFault) {
			// Only the shared fault data is copied; this fault adds no fields of its own.
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultVersionConflict() {
		}
	}
	public class SrmFaultVmNotFoundInRecoveryPlan : EvteTo.Vim.MethodFault {
		public SrmFaultVmNotFoundInRecoveryPlan(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultVmNotFoundInRecoveryPlan methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultVmNotFoundInRecoveryPlan() {
		}
	}

	public class SrmFaultAlreadyExists : EvteTo.Vim.MethodFault {
		public SrmFaultAlreadyExists(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultAlreadyExists methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Name is copied directly and stays null if the service sent none.
			Name = methodFault.name;
		}

		public SrmFaultAlreadyExists() {
		}
		public string Name { get; set; }
	}
	public class SrmFaultDirectionError : EvteTo.Vim.MethodFault {
		public SrmFaultDirectionError(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultDirectionError methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultDirectionError() {
		}
	}
	public class SrmFaultMultipleFault : EvteTo.Vim.MethodFault {
		public SrmFaultMultipleFault(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultMultipleFault methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Array.ConvertAll builds a new array of equal length and converts each element with
			// the ToView overload for localized faults. For example, three WSDL faults give a
			// three-element Faults array in the same order. It throws ArgumentNullException when
			// faults is null, so the source must carry an array, even an empty one.
			Faults = Array.ConvertAll(methodFault.faults, EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView);
		}

		public SrmFaultMultipleFault() {
		}
		/// <summary>
		/// Each element is an independent LocalizedMethodFault view. The outer fault's own message
		/// data comes from CopyVimFaultData.
		/// </summary>
		public EvteTo.Vim.LocalizedMethodFault[] Faults { get; set; }
	}
	public class SrmFaultNetworkNotFound : EvteTo.Vim.MethodFault {
		public SrmFaultNetworkNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultNetworkNotFound methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Same single-string pattern as SrmFaultAlreadyExists.
			Name = methodFault.name;
		}

		public SrmFaultNetworkNotFound() {
		}
		public string Name { get; set; }
	}
	public class SrmFaultRemoteSiteNotAuthenticated : EvteTo.Vim.MethodFault {
		public SrmFaultRemoteSiteNotAuthenticated(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultRemoteSiteNotAuthenticated methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
		}

		public SrmFaultRemoteSiteNotAuthenticated() {
		}
	}
	public class SrmFaultIpMappingFault : EvteTo.Vim.MethodFault {
		public SrmFaultIpMappingFault(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultIpMappingFault methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Name and Param are both copied verbatim as strings, without parsing or validation.
			Name = methodFault.name;
			Param = methodFault.param;
		}

		public SrmFaultIpMappingFault() {
		}
		public string Name { get; set; }
		public string Param { get; set; }
	}
	public class SrmFaultVmNotSupported : EvteTo.Vim.MethodFault {
		/// <summary>
		/// Here the parameterless constructor comes before the converting one; declaration order
		/// has no effect on behaviour.
		/// </summary>
		public SrmFaultVmNotSupported() {
		}
		public SrmFaultVmNotSupported(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultVmNotSupported methodFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, methodFault);
			// Operation and VmName are copied as strings, and VmRef is the converted reference to
			// the same virtual machine.
			Operation = methodFault.operation;
			VmName = methodFault.vmName;
			VmRef = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(methodFault.vmRef);
		}
		public string Operation { get; set; }
		public string VmName { get; set; }
		public EvteTo.Vim.ManagedObjectReference VmRef { get; set; }
	}

	public class SrmFaultArrayManagerInUse : EvteTo.Vim.RuntimeFault {
		public SrmFaultArrayManagerInUse() { }
		/// <summary>
		/// The parameter is named runtimeFault rather than methodFault, but the steps are the same:
		/// shared data first, then the fields of this fault.
		/// </summary>
		public SrmFaultArrayManagerInUse(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultArrayManagerInUse runtimeFault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, runtimeFault);
			// ArrayManager is converted by ToView, while Name is copied directly.
			ArrayManager = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(runtimeFault.arrayManager);
			Name = runtimeFault.name;
		}
		public EvteTo.Vim.ManagedObjectReference ArrayManager { get; set; }
		public string Name { get; set; }
	}
	public class SrmFaultArrayNotFound : EvteTo.Vim.RuntimeFault {
		public SrmFaultArrayNotFound() { }
		public SrmFaultArrayNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultArrayNotFound fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// All three values are strings copied directly; none of them is converted.
			Id = fault.id;
			SiteUuid = fault.siteUuid;
			SiteName = fault.siteName;
		}
		public string Id { get; set; }
		public string SiteUuid { get; set; }
		public string SiteName { get; set; }
	}
	public class SrmFaultArrayPairInUse : EvteTo.Vim.RuntimeFault {
		public SrmFaultArrayPairInUse() { }
		public SrmFaultArrayPairInUse(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultArrayPairInUse fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Of the five fields, only ArrayPair needs conversion; the ids and names of the pair
			// and its peer are copied directly.
			ArrayPair = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.arrayPair);
			Id = fault.id;
			Name = fault.name;
			PeerId = fault.peerId;
			PeerName = fault.peerName;
		}
		public EvteTo.Vim.ManagedObjectReference ArrayPair { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }
		public string PeerId { get; set; }
		public string PeerName { get; set; }
	}
	public class SrmFaultArrayPairNotFound : EvteTo.Vim.RuntimeFault {
		public SrmFaultArrayPairNotFound() { }
		/// <summary>
		/// Sets the same fields as SrmFaultArrayPairInUse in the same way; only the property
		/// declarations below appear in a different order.
		/// </summary>
		public SrmFaultArrayPairNotFound(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultArrayPairNotFound fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			ArrayPair = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.arrayPair);
			Id = fault.id;
			Name = fault.name;
			PeerId = fault.peerId;
			PeerName = fault.peerName;
		}
		public string Id { get; set; }
		public string Name { get; set; }
		public string PeerId { get; set; }
		public string PeerName { get; set; }
		public EvteTo.Vim.ManagedObjectReference ArrayPair { get; set; }
	}
	public class SrmFaultCannotMapDvsUplinkPortgroup : EvteTo.Vim.RuntimeFault {
		public SrmFaultCannotMapDvsUplinkPortgroup() { }
		public SrmFaultCannotMapDvsUplinkPortgroup(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultCannotMapDvsUplinkPortgroup fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Network is converted with ToView, exactly like the other network faults.
			Network = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.network);
		}
		public EvteTo.Vim.ManagedObjectReference Network { get; set; }
	}
	public class SrmFaultCannotProtectFTSecondaryVm : EvteTo.Vim.RuntimeFault {
		public SrmFaultCannotProtectFTSecondaryVm() { }
		public SrmFaultCannotProtectFTSecondaryVm(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultCannotProtectFTSecondaryVm fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Vm is converted to a view reference, and VmName keeps the plain string the service
			// reported.
			Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.vm);
			VmName = fault.vmName;
		}
		public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
		public string VmName { get; set; }
	}
	public class SrmFaultCannotProtectVm : EvteTo.Vim.RuntimeFault {
		public SrmFaultCannotProtectVm() { }
		public SrmFaultCannotProtectVm(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultCannotProtectVm fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.vm);
			VmName = fault.vmName;
		}
		public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
		public string VmName { get; set; }
	}
	public class SrmFaultCommandFailed : EvteTo.Vim.RuntimeFault {
		public SrmFaultCommandFailed() { }
		public SrmFaultCommandFailed(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultCommandFailed fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// CommandName is a plain string copy.
			CommandName = fault.commandName;
		}
		public string CommandName { get; set; }
	}
	public class SrmFaultDeviceBackingConflict : EvteTo.Vim.RuntimeFault {
		public SrmFaultDeviceBackingConflict() { }
		public SrmFaultDeviceBackingConflict(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultDeviceBackingConflict fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// The null-conditional operator makes UnresolvedDevice null when the WSDL array is
			// null. Otherwise each device goes through ToView into a new VirtualDevice array of
			// the same length and order, so two unresolved devices yield a two-element array.
			UnresolvedDevice = fault.unresolvedDevice?.Select(device => EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(device)).ToArray();
			Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.vm);
			VmName = fault.vmName;
		}
		public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
		public string VmName { get; set; }
		public EvteTo.Vim.VirtualDevice[] UnresolvedDevice { get; set; }
	}
	public class SrmFaultDevicesNotResolved : EvteTo.Vim.RuntimeFault {
		public SrmFaultDevicesNotResolved() { }
		public SrmFaultDevicesNotResolved(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultDevicesNotResolved fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Gives the same result as the null-conditional form in SrmFaultDeviceBackingConflict,
			// written as an explicit test: a null source gives null, otherwise one converted
			// device per source element.
			UnresolvedDevice = fault.unresolvedDevice == null ? null : fault.unresolvedDevice.Select(device => EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(device)).ToArray();
			Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.vm);
			VmName = fault.vmName;
		}
		public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
		public string VmName { get; set; }
		public EvteTo.Vim.VirtualDevice[] UnresolvedDevice { get; set; }
	}
	public class SrmFaultDuplicateArray : EvteTo.Vim.RuntimeFault {
		public SrmFaultDuplicateArray() { }
		public SrmFaultDuplicateArray(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultDuplicateArray fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			ArrayId = fault.arrayId;
			SraUuid = fault.sraUuid;
			// SraName is wrapped in a new SrmLocalizableString only when present; a null source
			// leaves SraName null instead of holding an empty wrapper.
			SraName = fault.sraName == null ? null : new SrmLocalizableString(fault.sraName);
			// The two array-manager references are converted one after the other, each into its
			// own property; neither depends on the other.
			ArrayManager = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.arrayManager);
			AnotherArrayManager = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.anotherArrayManager);
		}
		public string ArrayId { get; set; }
		public string SraUuid { get; set; }
		public SrmLocalizableString SraName { get; set; }
		public EvteTo.Vim.ManagedObjectReference ArrayManager { get; set; }
		public EvteTo.Vim.ManagedObjectReference AnotherArrayManager { get; set; }
	}
	public class SrmFaultInvalidAdapterConnectionSpec : EvteTo.Vim.RuntimeFault {
		public SrmFaultInvalidAdapterConnectionSpec() { }
		public SrmFaultInvalidAdapterConnectionSpec(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidAdapterConnectionSpec fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Key is copied as a string without checking it against any known set of keys.
			Key = fault.key;
		}
		public string Key { get; set; }
	}
	public class SrmFaultInvalidFolder : EvteTo.Vim.RuntimeFault {
		public SrmFaultInvalidFolder() { }
		public SrmFaultInvalidFolder(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultInvalidFolder fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Target is converted to a view reference, while FolderName stays a plain string.
			Target = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.target);
			FolderName = fault.folderName;
		}
		public EvteTo.Vim.ManagedObjectReference Target { get; set; }
		public string FolderName { get; set; }
	}
	public class SrmFaultMissingInventoryMapping : EvteTo.Vim.RuntimeFault {
		public SrmFaultMissingInventoryMapping() { }
		public SrmFaultMissingInventoryMapping(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultMissingInventoryMapping fault) {
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
			// Vm and VmName are filled in the same way as in SrmFaultCannotProtectVm.
			Vm = EvteTo.VimAutomation.Srm.Views.Utils.Convert.ToView(fault.vm);
			VmName = fault.vmName;
		}
		public EvteTo.Vim.ManagedObjectReference Vm { get; set; }
		public string VmName { get; set; }
	}
	public class SrmFaultNotEmpty : EvteTo.Vim.RuntimeFault {
		public SrmFaultNotEmpty() { }
		public SrmFaultNotEmpty(EvteTo.VimAutomation.Srm.WsdlTypes.SrmFaultNotEmpty fault) {
			// Copies only the shared fault data; this fault defines no properties of its own.
			EvteTo.VimAutomation.Srm.Views.Utils.Convert.CopyVimFaultData(this, fault);
		}
	}

}
