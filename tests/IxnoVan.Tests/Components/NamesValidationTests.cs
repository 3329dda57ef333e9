/*
 * Checks that ValidatePublicStaticReadOnlyStringFields throws for a public static read-only string
 * field whose value lacks the prefix, and names that field in the message.
 */
using System;
using Taldara.Components.Utilities;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class NamesValidationTests
    {
        private static class GoodNames
        {
            /// <summary>
            /// A const is not a read-only field, so its value needs no prefix.
            /// </summary>
            public const string Constant = "unchecked";
            public static readonly string Home = "Page-Home";
        }

        private static class BadNames
        {
            public static readonly string Home = "Page-Home";
            public static readonly string Info = "Info";
        }

        [Fact]
        public void ThrowsOnlyForReadOnlyFieldWithoutPrefix()
        {
            NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(GoodNames), "Page-");

            var ex = Assert.Throws<InvalidOperationException>(() => NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(BadNames), "Page-"));
            Assert.Contains("Info", ex.Message);
        }
    }
}
