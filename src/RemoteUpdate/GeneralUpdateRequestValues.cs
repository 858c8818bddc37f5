using System;
using System.ComponentModel;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// Whether the modem sends GPS reports that are invalid.
	/// </summary>
	public enum UpdateRequest1BlockInvalidGpsReportsValue
	{
		/// <summary>
		/// (0) Send all reports regardless.
		/// </summary>
		[Description("All Reports Regardless")]
		AllReportsRegardless = 0,
		/// <summary>
		/// (1) Block the invalid reports.
		/// </summary>
		[Description("Block Invalid Reports")]
		BlockInvalidReports = 1,
	}

	/// <summary>
	/// specifies what types of GPS reports are to be ignored when checking if the GPS report is invalid, is the same place as the last
	/// report, or has the fix change too much.
	/// </summary>
	public enum UpdateRequest2BlockInvalidGpsReportsValue
	{
		/// <summary>
		/// (0) Do not ignore any modes.
		/// </summary>
		[Description("No Blocking")]
		NoBlocking = 0,
		/// <summary>
		///  (1) Ignore all modes.
		/// </summary>
		[Description("All Modes")]
		AllModes = 1,
		/// <summary>
		/// (2) Ignore only test and emergency modes.
		/// </summary>
		[Description("Normal and Test Modes")]
		NormalAndTestModes = 2,
		/// <summary>
		/// (3) Ignore only normal and emergency modes.
		/// </summary>
		[Description("Normal and Emergency Modes")]
		NormalAndEmergencyModes = 3,
		/// <summary>
		/// (4) Ignore only normal mode.
		/// </summary>
		[Description("Only Normal Mode")]
		OnlyNormalMode = 4,
	}

	/// <summary>
	/// set the on/off state of the modem
	/// </summary>
	public enum UpdateRequest2CallableValue : int
	{	
		/// <summary>
		/// (0) Call out to the modem is off.
		/// </summary>
		Off = '0',
		/// <summary>
		/// (1) Call out to the modem is on.
		/// </summary>
		On = '1',
		/// <summary>
		/// (2) Call out to the modem is on only when the tracker locator is in motion.
		/// </summary>
		[Description("On while in Motion")]
		OnWhileInMotion = '2',
	}

	/// <summary>
	/// Specifies the report skipping mode
	/// </summary>
	public enum UpdateRequest2SamePlaceSkipReportsMode
	{
		/// <summary>
		/// (0) No Skipping
		/// </summary>
		[Description("No Skipping")]
		NoSkipping = '0',
		/// <summary>
		/// (1) Skip Specified Cycles
		/// </summary>
		[Description("Skip Specified Cycles")]
		SkipSpecifiedCycles = '1',
		/// <summary>
		/// (2) Skip Until Motion
		/// </summary>
		[Description("Skip Until Motion")]
		SkipUntilMotion = '2',
	}

	/// <summary>
	/// AddCallOutSchedule Link
	/// </summary>
	public enum UpdateRequest3AddCallOutScheduleLink
	{
		/// <summary>
		/// (0) Call with the highest priority link
		/// </summary>
		Managed = 0,
		/// <summary>
		/// (1) Call with the Iridium modem
		/// </summary>
		Iridium = 1,
		/// <summary>
		/// (2) Call with the GSM modem
		/// </summary>
		Gsm = 2,
	}

	/// <summary>
	/// set the on/off state of the modem
	/// </summary>
	public enum UpdateRequest3CallableValue
	{	
		/// <summary>
		/// (0) Call out to the modem is off.
		/// </summary>
		Off = 0,
		/// <summary>
		/// (1) Call out to the modem is on.
		/// </summary>
		On = 1,
		/// <summary>
		/// (2) Call out to the modem is on only when the tracker locator is in motion.
		/// </summary>
		[Description("On while in Motion")]
		OnWhileInMotion = 2,
	}
	
	/// <summary>
	/// Kind of number the data call destination holds. Satellite is zero, so an unset value reads
	/// as a satellite number rather than a landline.
	/// </summary>
	public enum UpdateRequest3DataCallDestinationType
	{
		/// <summary>
		/// (0) Satellite telephone number
		/// </summary>
		Satellite = 0,
		/// <summary>
		/// (1) Landline phone number
		/// </summary>
		Landline = 1,
	}
	
	/// <summary>
	/// Emergency Acknowledgement Value
	/// </summary>
	public enum UpdateRequest3EmergencyAcknowledgementValue
	{
		/// <summary>
		/// (0) Use standard timings
		/// </summary>
		[Description("Use Standard Timings")]
		UseStandardTimings = 0,
		/// <summary>
		/// (1) use emergency timings
		/// </summary>
		[Description("Use Emergency Timings")]
		UseEmergencyTimings = 1,
	}

	/// <summary>
	/// Specifies the behavior of the geofence
	/// </summary>
	[Flags()]
	public enum UpdateRequest3GeofenceOptions
	{
		/// <summary>
		/// No options
		/// </summary>
		None = 0,
		/// <summary>
		/// Perform checking of the geofence
		/// </summary>
		Enabled = 1,
		/// <summary>
		/// Trigger an event when entering the geofence
		/// </summary>
		ArriveNotice = 2,
		/// <summary>
		/// Trigger an event when leaving the geofence
		/// </summary>
		DepartNotice = 4,
	}

	/// <summary>
	/// sets the default GSM send method
	/// </summary>
	public enum UpdateRequest3GsmSendMethodValue
	{
		/// <summary>
		/// (0) Send a SMS message
		/// </summary>
		[Description("SMS")]
		Sms = 0,
		/// <summary>
		/// (1) Use TCP across the net
		/// </summary>
		[Description("TCP")]
		Tcp = 1,
	}

	/// <summary>
	/// sets the tcp connection type for the GSM module.
	/// </summary>
	public enum UpdateRequest3GsmTcpConnectionTypeValue
	{
		/// <summary>
		/// (0) Packet switched call.
		/// </summary>
		[Description("Packet Switched")]
		PacketSwitched = 0,
		/// <summary>
		/// (1) Circuit switched call
		/// </summary>
		[Description("Circuit Switched")]
		CircuitSwitched = 1,
	}

	/// <summary>
	/// Specifies what events triggers the input pin
	/// </summary>
	[Flags()]
	public enum UpdateRequest3InputPinOptions
	{
		/// <summary>
		/// No options
		/// </summary>
		None = 0,
		/// <summary>
		/// Trigger on the rising edge
		/// </summary>
		TriggerOnRisingEdge = 1,
		/// <summary>
		/// Trigger on the falling edge
		/// </summary>
		TriggerOnFallingEdge = 2,
		/// <summary>
		/// Treat the input as a latching switch
		/// </summary>
		IsLatchingSwitch = 4,
	}

	/// <summary>
	/// input pin type
	/// </summary>
	public enum UpdateRequest3InputPinType
	{
		/// <summary>
		/// (0) Standard
		/// </summary>
		Standard = 0,		
		/// <summary>
		/// (1) Test
		/// </summary>
		Test = 1,
		/// <summary>
		/// (2) Emergency
		/// </summary>
		Emergency = 2,
	}

	/// <summary>
	/// Bit mask of the links the device may use. Combine members with |, so Iridium | Gsm is 3, and
	/// None (0) allows no link at all.
	/// </summary>
	[Flags()]
	public enum UpdateRequest3LinksAllowedLinks
	{
		/// <summary>
		/// Zero, so HasFlag(None) is always true. To test that no link is allowed, compare with ==
		/// None instead.
		/// </summary>
		None = 0,
		/// <summary>
		/// Each link must stay a distinct power of two so that combined masks can be told apart.
		/// </summary>
		Iridium = 1,
		Gsm = 2,

	}

	/// <summary>
	/// A single link, not a mask, so its members are never combined. Iridium and Gsm have the same
	/// numbers as in UpdateRequest3LinksAllowedLinks. A primary link can therefore be checked
	/// against an allowed mask by casting: (int)Gsm &amp; 3 is nonzero.
	/// </summary>
	public enum UpdateRequest3LinksPrimaryLink
	{
		/// <summary>
		/// Zero, which is also the value of an unset field.
		/// </summary>
		None = 0,
		Iridium = 1,
		Gsm = 2,

	}

	/// <summary>
	/// Flags to set what action is taken with the man down input
	/// </summary>
	[Flags()]
	public enum UpdateRequest3ManDownFlags
	{
		/// <summary>
		/// Nothing
		/// </summary>
		None = 0,
		/// <summary>
		/// Locator alert on
		/// </summary>
		LocatorAlert = 1,
		/// <summary>
		/// Start emergency mode
		/// </summary>
		StartEmergencyMode = 2,
		/// <summary>
		/// Send man down message
		/// </summary>
		SendMandownMessage = 4,
	}

	/// <summary>
	/// The format of the reports. No format is named, so the editor shows the numbers.
	/// </summary>
	public enum UpdateRequest3ReportFormatValue
	{
	}

	/// <summary>
	/// sets the response method.
	/// </summary>
	public enum UpdateRequest3ResponseMethodValue
	{
		/// <summary>
		/// (0) Responding by the short burst data service.
		/// </summary>
		[Description("SBD")]
		Sbd = 0,
		/// <summary>
		/// (1) Responding with text
		/// </summary>
		[Description("SMS")]
		Sms = 1,
		/// <summary>
		/// (2) Responding by call the user
		/// </summary>
		[Description("Data Call")]
		DataCall = 2,
	}

	/// <summary>
	/// determines which reports will be *skipped* due to being too close to the last report sent.
	/// </summary>
	public enum UpdateRequest3SamePlaceSkipReportsMode
	{
		/// <summary>
		/// no report skipping is performed.
		/// </summary>
		[Description("No Skipping")]
		NoSkipping = 0,
		/// <summary>
		/// report skipping is triggered by the SamePlaceSkipReports setting.
		/// </summary>
		[Description("Skip Specified Cycles")]
		SkipSpecifiedCycles = 1,
		/// <summary>
		/// report skipping is triggered by no motion which is defined by the Motion sensor.
		/// </summary>
		[Description("Skip Until Motion")]
		SkipUntilMotion = 2,
	}
	
	/// <summary>
	/// The pins that signal, one bit a pin.
	/// </summary>
	[Flags()]
	public enum UpdateRequest3SignalingPins
	{
		None = 0,
		[Description("Pin 0")]
		Pin0 = 1,
		[Description("Pin 1")]
		Pin1 = 2,
		[Description("Pin 2")]
		Pin2 = 4,
		[Description("Pin 3")]
		Pin3 = 8,
		[Description("Pin 4")]
		Pin4 = 16,
	}

	/// <summary>
	/// SMS destination type
	/// </summary>
	public enum UpdateRequest3SmsDestinationType
	{
		/// <summary>
		/// (0) Standard SMS destination type
		/// </summary>
		[Description("Phone Number")]
		PhoneNumber = 0,
		/// <summary>
		/// (1) Specify the type of SMS to be used.
		/// </summary>
		[Description("Email Address")]
		EmailAddress = 1,
	}

	/// <summary>
	/// determines if the report is sent successfully before the profile is cycled
	/// </summary>
    public enum UpdateRequest3SuccessfulSendRequiredValue
	{
        /// <summary>
        /// Do not require any reports be sent successfuly before cycling
        /// </summary>
		No = 0,
        /// <summary>
        /// Expire the active profile after all reports for that cycle were attempted.
        /// </summary>
		AtLeastOneAttempt = 1,
        /// <summary>
        /// Expire the active profile after all reports for that cycle were successfuly sent.
        /// </summary>
        Yes = 2,
	}

	/// <summary>
	/// Identifies one setting or command in an update. Every number is fixed by hand and members
	/// are listed by name. A new name placed in alphabetical order must still get a fresh number
	/// rather than shift the rest. Otherwise any numeric value already held would map to a
	/// different tag.
	/// </summary>
	public enum UpdateRequest3Tag
	{
		/// <summary>
		/// Zero, and the default of an unset field, so a tag that was never assigned reads as
		/// Unknown. After it the values run from 1 to 103 without gaps.
		/// </summary>
		Unknown = 0,
		AddCallOutTimesToSchedule = 1,
		AddGeofence = 2,
		AddCannedMessage = 3,
		AddContact = 4,
		AwakeTimeBetweenReports = 5,
		AwakeTimeToKeepTrying = 6,
		BlockInvalidGpsReports = 7,
		BlockInvalidGpsReportsPerMode = 8,
		BufferAndSendMissedReports = 9,
		Callable = 10,
		ClearCannedMessages = 11,
		ClearContacts = 12,
		ClearLastRemoteUpdateTime = 13,
		DataCallDestination = 14,
		DataLoggingEnabled = 15,
		DecryptionKey = 16,
		DelayFirstReport = 17,
		DelayFirstReportInMotion = 18,
		DeleteCannedMessage = 19,
		DeleteContact = 20,
		EmergencyAcknowledgement = 21,
		EmergencyAwakeTimeBetweenReports = 22,
		EmergencyAwakeTimeToKeepTrying = 23,
		EmergencyCallable = 24,
		EmergencyEnabled = 25,
		EmergencyMailboxChecksBetweenReportCycles = 26,
		EmergencyMotionSensorWait = 27,
		EmergencyReportFlood = 28,
		EmergencySamePlaceSkipReports = 29,
		EmergencyTimeBetweenReports = 30,
		EmergencyTimeToKeepTrying = 31,
		EncryptionKey = 32,
		GeneralProfileHeader = 33,
		GeofenceCheckFrequency = 34,
		GsmSendMethod = 35,
		GsmTcpConnectionType = 36,
		GsmTcpDestination = 37,
		GsmTcpTimeouts = 38,
		IgnoreTestAndEmergencySwitches = 39,
		IncludeGpsInMessages = 40,
		InputPin = 41,
		Links = 42,
		LinkSwitchTime = 43,
		LockPin = 44,
		MailboxCheckRate = 45,
		MailboxCheckEnabled = 46,
		MailboxChecksBetweenReportCycles = 47,
		ManDown = 48,
		ManDownTimeDown = 49,
		MapPin = 50,
		ModifyGeofence = 51,
		MotionSensorAwakes = 52,
		MotionSensorAwakesPerMode = 53,
		MotionSensorBegin = 54,
		MotionSensorBeginWithWindowSize = 55,
		MotionSensorEnd = 56,
		MotionSensorWait = 57,
		OutputPinStates = 58,
		PollAntennaStatus = 59,
		PollDeviceState = 60,
		PollEmergencyActivationSource = 61,
		PollGsmLastReportTimes = 62,
		PollIridiumLastReportTimes = 63,
		PollReport = 64,
		PollStatistics = 65,
		PowerUpDelay = 66,
		PowerUpTimeout = 67,
		Property = 103,
		QueuedReports = 68,
		RemoteUpdateTimeCheckEnabled = 69,
		RemoveCallOutTimesFromSchedule = 70,
		RemoveGeofence = 71,
		ReportFlood = 72,
		ReportFormat = 73,
		ResponseMethod = 74,
		SamePlaceSkipReports = 75,
		SignalingPins = 76,
		SignalingRepetitions = 77,
		SmsDestination = 78,
		SmsEmailDestination = 79,
		SmsPhoneNumberDestination = 80,
		SmsValidityPeriod = 81,
		StartupProfile = 82,
		SuccessfulSendRequired = 83,
		TestAwakeTimeBetweenReports = 84,
		TestAwakeTimeToKeepTrying = 85,
		TestCallable = 86,
		TestMotionSensorWait = 87,
		TestReportFlood = 88,
		TestSamePlaceSkipReports = 89,
		TestTimeBetweenReports = 90,
		TestTimeToKeepTrying = 91,
		Time = 92,
		TimeBetweenReports = 93,
		TimeToKeepTrying = 94,
		TrackingEnabled = 95,
		TrackingMethod = 96,
		TrackingProfileHeader = 97,
		UseAlternateMotionSettings = 98,
		UseVoiceEncryption = 99,
		VoiceEncryptionKey = 100,
		ZeroizeFirmware = 101,
		/// <summary>
		/// Property holds 103, the highest value in use, so the next tag added takes 104.
		/// </summary>
		ZeroizeKeys = 102,
	}

	/// <summary>
	/// sets the tracking method.
	/// </summary>
	public enum UpdateRequest3TrackingMethodValue
	{
		/// <summary>
		/// (0) Using the short burst data service method of transport (requires the Iridium modem to be available and turned on).
		/// </summary>
		[Description("SBD")]
		Sbd = 0,
		/// <summary>
		/// (1) Tracking by sending a SMS via the SBD Gateway, SMS Gateway or Data gateway.
		/// </summary>
		[Description("SMS")]
		Sms = 1,
		/// <summary>
		/// (2) Tracking by call the assigned number via landline or as a dedicated modem.
		/// </summary>
		[Description("Data Call")]
		DataCall = 2,
	}

}
