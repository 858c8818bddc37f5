using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Ixretec.RemoteUpdateEditor
{
	/// <summary>
	/// Type of editor control to display
	/// </summary>
	public enum EditorType
	{
		/// <summary>
		/// Hex String Editor
		/// </summary>
		Binary,
		/// <summary>
		/// True/False choice
		/// </summary>
		Boolean,
		/// <summary>
		/// Standard Enum Selection
		/// </summary>
		Choices,
		/// <summary>
		/// Dropdown box with preset values - and an extension to specify your own.
		/// </summary>
		Coordinates,
		/// <summary>
		/// Drop Down box
		/// </summary>
		DropDown,
		/// <summary>
		/// List Control Editor
		/// </summary>
		List,
		/// <summary>
		/// Enum Selection with an 'Unknown' selection if value is out of range.
		/// </summary>
		NullableChoices,
		/// <summary>
		/// Numeric editor that defaults to an empty string if value is outside of range.
		/// </summary>
		NullableNumeric,
		/// <summary>
		/// Nullable String editor with validation on maximum number of characters
		/// </summary>
		NullableString,
		/// <summary>
		/// Nullable Time of Day Editor - allows empty value if time is invalid.
		/// </summary>
		NullableTime,
		/// <summary>
		/// Numeric entry
		/// </summary>
		Numeric,
		/// <summary>
		/// String Editor with validation on maximum number of characters
		/// </summary>
		String,
		/// <summary>
		/// Time Editor - for HH:mm:ss
		/// </summary>
		Time,
		/// <summary>
		/// Time Editor - for HH:mm
		/// </summary>
		TimeOfDay,
		/// <summary>
		/// TimeSpan Editor - for HH:mm
		/// </summary>
		TimeSpan,
	}	

	/// <summary>
	/// Modem hardware and firmware, one member for each inclusive version span given in its
	/// Description. No values are fixed, so numbers follow declaration order, from M9601Dgs100To301
	/// at 0 to Shoutsp100 at 18. Inserting or reordering members shifts every later number.
	/// </summary>
	public enum ModemModel
	{
		/// <summary>
		/// Zero, and so the default when no model is set.
		/// </summary>
		[Description("9601-DGS 1.0.0 - 3.0.1")]
		M9601Dgs100To301,
		[Description("9601-DGS-LP 1.0.0")]
		M9601DgsLP100,
		[Description("9601-DGS-LP 1.1.0 - 1.2.5")]
		M9601DgsLP110To125,
		[Description("9602-GSM 1.0.0")]
		M9602Gsm100,
		[Description("9602-GSM 1.2.0")]
		M9602Gsm120,
		[Description("9602-GSM 1.3.0 - 1.3.4")]
		M9602Gsm130To134,
		[Description("9602-LP 1.0.0 - 1.2.0")]
		M9602LP100To120,
		[Description("9602-LP 1.3.0 - 1.4.4")]
		M9602LP130To144,
		[Description("A3LA-XGS 1.0.0")]
		A3laXgs100,
		[Description("SHOUT gsm 1.0.0")]
		ShoutGsm100,
		[Description("SHOUT gsm 1.1.0 - 1.1.1")]
		ShoutGsm110To111,
		[Description("SHOUT gsm 1.1.2 - 1.1.5")]
		ShoutGsm112To115,
		[Description("SHOUT ts 1.0.0 - 1.2.5")]
		ShoutTS100To125,
		[Description("SHOUT ts 2.0.0 - 2.0.1")]
		ShoutTS200To201,
		[Description("SHOUT ts 2.1.0")]
		ShoutTS210,
		[Description("SHOUT ts one 1.0.0")]
		ShoutTSOne100,
		[Description("SHOUTnano 1.0.1 - 1.1.9")]
		ShoutNano101To119,
		[Description("SHOUTnano 1.2.0 - 1.4.5")]
		ShoutNano120To145,
		[Description("SHOUTsp 1.0.0")]
		Shoutsp100,
	}
	
	
	/// <summary>
	/// Numbers follow declaration order, Hidden 0 through Tracking 3. Hidden is the value of an
	/// unset field.
	/// </summary>
	public enum UpdateRequest3ProfileType
	{
		Hidden,
		Other,
		General,
		Tracking,
	}
	
}
