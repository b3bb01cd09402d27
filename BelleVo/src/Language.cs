/*
 * Enumerates the two supported languages, English and Dutch, with explicit values.
 */
namespace BelleVo
{
	public enum Language
	{
		English = 0,
		Dutch = 1
	}
}
