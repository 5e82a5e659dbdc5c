/*
 * Read-only view of one file share as a named storage object. It links the share to its storage
 * policy, file service domain and host, and lists network permissions and access points.
 */
using System.Collections;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService
{
	public interface VsanFileShare : StorageObject, StorageObjectCore, VIObjectCore, VIObject, NamedObject
	{
		Hashtable Label
		{
			get;
		}

		VsanFileShareNetworkPermission[] FileShareNetworkPermission
		{
			get;
		}

		/// <summary>
		/// Hard and soft quotas are separate nullable decimals in gigabytes, so either can be
		/// absent on its own.
		/// </summary>
		decimal? HardQuotaGB
		{
			get;
		}

		decimal? SoftQuotaGB
		{
			get;
		}

		SpbmStoragePolicy StoragePolicy
		{
			get;
		}

		VsanFileServiceDomain FileServiceDomain
		{
			get;
		}

		/// <summary>
		/// Non-generic Hashtable of access points; entries come back as object.
		/// </summary>
		Hashtable AccessPoint
		{
			get;
		}

		string IPAddress
		{
			get;
		}

		decimal? UsedCapacityGB
		{
			get;
		}

		/// <summary>
		/// An array, so one share can map to several vSAN object UUIDs.
		/// </summary>
		string[] VsanObjectUuid
		{
			get;
		}

		VMHost VMHost
		{
			get;
		}

		string ManagingEntity
		{
			get;
		}

	}
}
