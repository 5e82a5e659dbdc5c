/*
 * Pairs a datastore with the storage policy attached to it, exposing both through read-only fields
 * that are set once in the constructor.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
	internal class SpbmDatastoreConfigurationImpl : StorageObjectImpl, SpbmDatastoreConfigurationInterop
	{
		readonly Datastore _datastore;
		readonly SpbmStoragePolicy _storagePolicy;

		/// <summary>
		/// The datastore's own Id and Name become this object's id and name, so datastore must not
		/// be null; storagePolicy is stored as given.
		/// </summary>
		internal SpbmDatastoreConfigurationImpl(
			StorageClient client,
			Datastore datastore,
			SpbmStoragePolicy storagePolicy) :
			base(datastore.Id, datastore.Name, "SpbmEntityConfiguration", client.VIClient.ConnectionId)
		{
			this._datastore = datastore;
			this._storagePolicy = storagePolicy;
		}

		/// <summary>
		/// Gets the VC object (e.g. datastore) to which the SpbmStoragePolicy is attached.
		/// </summary>
		public VIObject Entity
		{
			get
			{
				return _datastore;
			}
		}

		/// <summary>
		/// Gets the attached SpbmStoragePolicy. 
		/// </summary>
		public SpbmStoragePolicy StoragePolicy
		{
			get
			{
				return _storagePolicy;
			}
		}
	}
}
