/*
 * Checks how HashCattleListHandlers merges the cattle list with label base values matched by ear
 * tag. The handlers are built from interface proxies made by InterfaceStand, and each proxy is
 * scripted by method name. InterfaceStand sends every interface call through Invoke. A call
 * registered in Calls wins. Setters store into Props, and getters read back from Props. Any other
 * call returns a default, wrapped in a completed task when the member is async.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;
using IxnoVan.ItemViewModels;
using IxnoVan.ViewModels;
using VALMELIN.AppSettings;
using VALMELIN.Utilities;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp
{
    /// <summary>Animal (#) list rows with label logos.</summary>
    public class HashCattleListTests
    {
        [Fact]
        public async Task ListRowsShowTheLabelLogoOnlyWhereTheLabelServiceHasOne()
        {
            var query = InterfaceStand<IHashCattleListQueryManager>.Create(out var queryStand);
            // Calls is keyed by method name alone, so overloads share one entry; the lambda
            // ignores its arguments.
            queryStand.Calls["GetCattleListAsync"] = _ => Task.FromResult<IEnumerable<ICattleEntity>>(new[] { Cattle("CH1"), Cattle("CH2") });
            var config = InterfaceStand<IHashCattleListConfigManager>.Create(out var configStand);
            // Only IsIpsSuisseSelected is set; with this config the test expects the age-in-month
            // column hidden.
            configStand.Calls["GetHashCattleListConfigAsync"] = _ => Task.FromResult<IHashCattleListConfig>(new HashCattleListConfig { IsIpsSuisseSelected = true });
            var labels = InterfaceStand<ICattleLabelBaseDataQueryManager>.Create(out var labelStand);
            // Only CH2 has a label value, so CH1's row must end up with a null logo.
            labelStand.Calls["GetCattleLabelBaseValueListAsync"] = _ =>
                Task.FromResult<IEnumerable<CattleLabelBaseValue>>(new[] { new CattleLabelBaseValue("CH2", "Sector", "logo.png") });

            // Proxies with nothing registered return defaults: null references, zeroed value types
            // or completed tasks. The factory builds a fresh item view model for each call.
            var handlers = new HashCattleListHandlers(InterfaceStand<IAppContext>.Create(out _), InterfaceStand<IDomainTaskHandler>.Create(out _),
                InterfaceStand<ISettings>.Create(out _), InterfaceStand<ISinglePickerNavigationHandler>.Create(out _), InterfaceStand<IHashCattleListRequestManager>.Create(out _),
                query, config, labels, () => new HashCattleListItemViewModel(InterfaceStand<IDetailFormatter>.Create(out _), InterfaceStand<ICattleRaceUtility>.Create(out _)));
            var rows = (await handlers.GetCattleListItemViewModelsAsync()).ToList();

            // Rows keep the order in which the query returned the cattle.
            Assert.Equal(new[] { "CH1", "CH2" }, rows.Select(x => x.EarTagNumber));
            Assert.Null(rows[0].LabelBaseLogo);
            Assert.True(rows[1].IsLabelBaseLogoDisplayed);
            Assert.Equal("logo.png", rows[1].LabelBaseLogo);
            Assert.False(rows[1].IsAgeMonthDisplayed);
        }

        /// <summary>
        /// Only EarTagNumber is stored, so get_EarTagNumber returns it and every other property
        /// returns its default.
        /// </summary>
        private static ICattleEntity Cattle(string earTagNumber)
        {
            var cattle = InterfaceStand<ICattleEntity>.Create(out var stand);
            stand.Props["EarTagNumber"] = earTagNumber;
            return cattle;
        }
    }

    /// <summary>
    /// Test stand-in for an interface: properties keep what is set, listed calls run their
    /// function, every other call returns the default (a completed task for async members).
    /// </summary>
    public class InterfaceStand<T> : DispatchProxy where T : class
    {
        /// <summary>
        /// Calls is checked before Props in Invoke, so a registered call overrides even a property
        /// getter.
        /// </summary>
        public Dictionary<string, Func<object[], object>> Calls { get; } = new Dictionary<string, Func<object[], object>>();
        public Dictionary<string, object> Props { get; } = new Dictionary<string, object>();

        public static T Create(out InterfaceStand<T> stand)
        {
            // The created object both implements T and derives from InterfaceStand<T>, so the cast
            // through object reaches the same instance's dictionaries.
            var proxy = DispatchProxy.Create<T, InterfaceStand<T>>();
            stand = (InterfaceStand<T>)(object)proxy;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (Calls.TryGetValue(method.Name, out var call))
                return call(args);
            if (method.Name.StartsWith("set_"))
            {
                // Substring(4) strips the accessor prefix, for example "set_EarTagNumber" is
                // stored under "EarTagNumber".
                Props[method.Name.Substring(4)] = args[0];
                return null;
            }
            // A getter whose property was never set falls through to the default below.
            if (method.Name.StartsWith("get_") && Props.TryGetValue(method.Name.Substring(4), out var value))
                return value;

            var type = method.ReturnType;
            if (type == typeof(Task))
                return Task.CompletedTask;
            // Task.FromResult<T> is built by reflection because T is known only at run time. For
            // example, Task<IEnumerable<ICattleEntity>> yields a completed task holding null, and
            // Task<int> one holding 0.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GetGenericArguments()[0])
                    .Invoke(null, new[] { Default(type.GetGenericArguments()[0]) });
            return Default(type);
        }

        /// <summary>
        /// Void is excluded because Activator cannot create it, so void members return null.
        /// </summary>
        private static object Default(Type type) => type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}
