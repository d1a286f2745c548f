/*
 * Bit masks for log detail. Date, Time and Namespace share the same low nibble.
 */
namespace RSIWarrior.Common.Logging
{
	public enum LogDetail: int
	{
		Date			= 0x0000000F,
		Time			= 0x0000000F,
		Namespace		= 0x0000000F,
		Class			= 0x000000F0,
		Method			= 0x00000F00,
		MethodParams	= 0x0000F000,
		Default			= 0x0000FFFF,
		All				= 0x0000FFFF
	}
}
