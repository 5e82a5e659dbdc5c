using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Performance;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Performance
{
	/// <summary>
	/// Container class for VSAN statistics samples
	/// </summary>
	internal class VsanStatSampleImpl
		: VsanStatSampleInterop
		, VsanStatSample
	{
		#region Public properties

		/// <summary>
		/// The entity for which the statistics being queried [Host System, Cluster or Dastore]
		/// </summary>
		public VIObjectCore Entity
		{
			get { return _entity; }
		}

		/// <summary>
		/// The statistics type [mandatory]
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The sampling time
		/// </summary>
		public System.DateTime Time
		{
			get { return _time; }
		}

		/// <summary>
		/// The sampling value
		/// </summary>
		public decimal Value
		{
			get { return _value; }
		}

		/// <summary>
		/// The sampling unit
		/// </summary>
		public string Unit
		{
			get { return _unit; }
		}

		#endregion

		#region Implementation

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="entity">The entity for which the statistics being queried</param>
		/// <param name="name">The statistics type [mandatory]</param>
		/// <param name="time">The sampling time</param>
		/// <param name="value">The sampling value</param>
		/// <param name="unit">The sampling unit</param>
		public VsanStatSampleImpl(VIObjectCore entity, string name, System.DateTime time, string value, string unit)
		{
			// All fields are set once here and are read-only afterwards, so a sample never changes
			// after it is built.
			_entity = entity;
			_name = name;
			_time = time;

			// A value of "none" in any letter case stands for a missing sample and is stored as 0,
			// so callers cannot tell it apart from a real zero reading. Every other value must
			// parse as a decimal, or construction throws.
			if (value.ToLower().Equals("none"))
			{
				_value = 0;
			}
			else
			{
				// The text is read under the invariant culture, so the dot is the decimal separator
				// whatever the current thread culture is.
				_value = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
			}
			
			_unit = unit;
		}

		#endregion

		#region Private fields

		/// <summary>
		/// The entity for which the statistics being queried
		/// </summary> 
		private readonly VIObjectCore _entity;

		/// <summary>
		/// The statistics type [mandatory]
		/// </summary>
		private readonly string _name;

		/// <summary>
		/// The sampling time
		/// </summary>
		private readonly System.DateTime _time;

		/// <summary>
		/// The sampling value
		/// </summary>

		private readonly decimal _value;

		/// <summary>
		/// The sampling unit
		/// </summary>

		private readonly string _unit;
		#endregion
		
		#endregion
	}
}
