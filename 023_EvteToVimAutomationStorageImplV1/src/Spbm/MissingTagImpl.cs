using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
	/// <summary>
	/// A <see cref="Tag"/> implementation which represents a tag that has been defined for a VC resource and 
	/// which was used in the definition of a Spbm PersistenceProfile, but was subsequently deleted from the VC resource.
	/// </summary>
	internal class MissingTagImpl : MissingTagInterop
	{
		private string _name;
		private string _categoryName;

		internal MissingTagImpl(string name, string categoryName)
		{
			_name = name;
			_categoryName = categoryName;
		}

		public string Name
		{
			get
			{
				// The display name always carries a " (missing)" suffix, for example "Gold
				// (missing)"; Id and Uid use the bare name.
				return String.Format("{0} (missing)", _name);
			}
		}

		public string CategoryName
		{
			get
			{
				return _categoryName;
			}
		}

		public string Id
		{
			get
			{
				// Id and Uid are identical: for example name "Gold" in category "Tier" gives
				// "Gold/Tier". Two missing tags with the same name and category are therefore
				// indistinguishable.
				return String.Format("{0}/{1}", _name, _categoryName);
			}
		}

		public string Uid
		{
			get
			{
				return String.Format("{0}/{1}", _name, _categoryName);
			}
		}

		public TagCategory Category
		{
			// Category is always null because the tag no longer exists, so callers must use
			// CategoryName.
			get
			{
				return null;
			}
		}

		public string Description
		{
			get
			{
				return null;
			}
		}

		public bool IsTagMissing
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
