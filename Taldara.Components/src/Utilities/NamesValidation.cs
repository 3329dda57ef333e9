using System;
using System.Linq;
using System.Reflection;

namespace Taldara.Components.Utilities
{
	/// <summary>
	/// Checks a class of name constants, such as page names.
	/// </summary>
	public static class NamesValidation
	{
		/// <summary>
		/// Throws when a public static readonly string field of the type does not start with the
		/// prefix. Constants are not checked.
		/// </summary>
		public static void ValidatePublicStaticReadOnlyStringFields(Type type, string prefix)
		{
			if (type == null) throw new ArgumentNullException(nameof(type));

			var wrongField = type.GetFields(BindingFlags.Public | BindingFlags.Static)
				.Where(field => field.IsInitOnly && field.FieldType == typeof(string))
				.FirstOrDefault(field => !(field.GetValue(null) as string ?? string.Empty).StartsWith(prefix ?? string.Empty, StringComparison.Ordinal));

			if (wrongField != null)
			{
				throw new InvalidOperationException(type.FullName + "." + wrongField.Name + " does not start with \"" + prefix + "\".");
			}
		}
	}
}
