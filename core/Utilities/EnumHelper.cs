/*
 * Parses text into an enum T, failing on numeric strings such as "99" that name no member.
 */
using System;

namespace Utilities.ExtensionHelpers
{
	/// <summary>
	/// Helpers for enums
	/// </summary>
	public static class EnumHelper
	{
		public static bool TryParseEnum<T>(string value, out T result) where T : struct
		{
			return Enum.TryParse(value, out result) && Enum.IsDefined(typeof(T), result);
		}
	}
}
