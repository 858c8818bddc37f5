/*
 * Three sets of result codes named for remote update responses: an overall status, a validation
 * outcome and a per-item result. In each set zero means success or valid. Description attributes
 * hold spaced text for the multiword names.
 */
using System;
using System.ComponentModel;

namespace Ixretec.RemoteUpdate
{
	/// <summary>
	/// Values run from 0 to 8 without gaps, so any other number matches no named member.
	/// </summary>
	public enum UpdateResponse3ItemResult
	{
		Success = 0,
		[Description("Out of Range")]
		OutOfRange = 1,
		[Description("Length Error")]
		LengthError = 2,
		[Description("Invalid Profile Header")]
		InvalidProfileHeader = 3,
		[Description("Not Supported")]
		NotSupported = 4,
		[Description("No Change")]
		NoChange = 5,
		Failed = 6,
		Skipped = 7,
		[Description("Time Check Failed")]
		TimeCheckFailed = 8,
	}

	public enum UpdateResponse3Validation
	{
		Valid = 0,
		[Description("Invalid Password")]
		InvalidPassword = 1,
		[Description("Invalid Checksum")]
		InvalidChecksum = 2,
		[Description("Length Error")]
		LengthError = 3,
	}

	public enum UpdateResponseStatus
	{
		Success = 0,
		[Description("Invalid Password")]
		InvalidPassword = 1,
		[Description("Old Date Time Stamp")]
		OldDateTimeStamp = 2,
	}
}
