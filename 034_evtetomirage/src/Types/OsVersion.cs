/*
 * The query OsVersion numbers systems differently, with WIN7 as 5 here but 1 there, so never cast
 * between them.
 */
namespace EvteTo.Mirage.Types
{
	public enum OsVersion
	{
		OTHER = 0, 
		XP = 1, 
		XP_EMBEDDED = 2, 
		VISTA = 3, 
		VISTAX64 = 4,
		WIN7 = 5, 
		WIN7_EMBEDDED = 6, 
		WIN7X64 = 7,
		WIN7_EMBEDDEDX64 = 8,
		WIN8_0 = 9,
		WIN8_0X64 = 10,
		WIN8_1 = 11,
		WIN8_1X64 = 12,
		WINPE = 13,
	}
}
