using System.Linq;

namespace Taldara.Components.Utilities
{
	/// <summary>
	/// Checks a husbandry (holding) number: seven digits, dots allowed between them, the last
	/// being the check digit of the six before it.
	/// </summary>
	public static class HusbandryValidation
	{
		/// <summary>
		/// The digits weigh 1 and 3 in turn from the left; the check digit brings their sum up to
		/// the next multiple of ten. For example 1+6+3+12+5+18 = 45 for "123456", so "1234565" is
		/// valid and "1234566" is not.
		/// </summary>
		public static bool IsValidHusbandry(string husbandry)
		{
			var digits = (husbandry ?? string.Empty).Replace(".", "");
			if (digits.Length != 7 || !digits.All(c => c >= '0' && c <= '9')) return false;

			var total = digits.Take(6).Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
			return (10 - total % 10) % 10 == digits[6] - '0';
		}
	}
}
