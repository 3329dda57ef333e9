/*
 * Checks that IDFactoryInt32 hands out ids from 0 in order of first sight and gives an object it
 * has seen the same id again.
 */
using Taldara.Components;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class IDFactoryInt32Tests
    {
        [Fact]
        public void SameItemKeepsItsIdAndNewItemsGetTheNext()
        {
            var factory = new IDFactoryInt32<object>();
            var first = new object();
            Assert.Equal(0, factory.GetOrCreate(first));
            Assert.Equal(1, factory.GetOrCreate(new object()));
            Assert.Equal(0, factory.GetOrCreate(first));
        }
    }
}
