/*
 * Four validity period formats, numbered 0 to 3 in declared order.
 */
namespace Ixretec.Sms
{
	public enum ValidityPeriodFormat
	{
		None,
		Enhanced,
		Relative,
		Absolute,
	}
}
