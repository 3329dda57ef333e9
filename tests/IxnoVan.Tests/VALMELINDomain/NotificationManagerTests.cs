/*
 * Integration tests drive the birth and deceased notification managers against the fixture's
 * animal tracing server through one AnimalTracing client. The constructor points that client at
 * the fixture URL and counts every VALMELINNotificationSent message published on the hub. Each
 * test then checks both the server-side effect and how many notifications were published. xUnit
 * builds a new class instance per test, so the count starts at zero in each.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using IxnoVan.Tests.Servers;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using Xunit;

namespace IxnoVan.Tests.VALMELINDomain
{
    /// <summary>
    /// Notifications sent through the VALMELIN domain managers and VALMELIN.AnimalTracing's SOAP client to the animal
    /// tracing stand-in of stubs/Servers.
    /// </summary>
    public class NotificationManagerTests : IClassFixture<ServersFixture>
    {
        private readonly AnimalTracing _tracing = new AnimalTracing();
        private readonly DefaultMessageHub _hub = new DefaultMessageHub();
        /// <summary>
        /// Raised only by the hub subscription made in the constructor; tests compare it to the
        /// number of notifications they expect.
        /// </summary>
        private int _sent;

        public NotificationManagerTests(ServersFixture servers)
        {
            _tracing.SetConfiguration(new StandInConfiguration(servers.AnimalTracingUrl));
            // Must be registered before any manager runs, or notifications published during a test
            // would not be counted.
            _hub.Subscribe<VALMELINNotificationSent>(_ => { _sent++; return Task.CompletedTask; });
        }

        /// <summary>The version 1 configuration of the app, with its endpoint set to the stand-in.</summary>
        private class StandInConfiguration : DefaultAnimalTracingConfiguration
        {
            private readonly string _url;

            public StandInConfiguration(string url)
                : base("key", 2055, ServersFixture.TestUser, ServersFixture.TestPassword, ServersFixture.Holding) => _url = url;

            /// <summary>
            /// Every request from the client goes to the fixture URL instead of whatever the base
            /// configuration would return.
            /// </summary>
            public override string URL => _url;
        }

        [Fact]
        public async Task BirthWithDeformationIsRegisteredAndBothAnswersComeBack()
        {
            var deformationManager = new DeformationManager(new DeformationNotifier(_tracing), new DeformationProvider(_tracing));
            // Takes the first deformation type with a Key above zero; First throws if the server
            // lists none, which fails the test.
            var deformation = (await deformationManager.GetDeformationTypesAsync()).First(type => type.Key > 0);
            var manager = new BirthNotificationManager(_hub, _tracing, deformationManager);

            var message = await manager.SubmitBirthNotificationAsync(new BirthNotificationData
            {
                EarTagNumber = "CH 120.0010.0101.4", BirthDate = DateTime.Today, Race = 4, RaceColor = 1, Gender = 2, Name = "Sämi",
                EarTagNumberMother = "CH 120.0001.0002.4", EarTagNumberFather = "CH 120.0009.0001.2"
            }, deformation.Key);

            // Reads today's cattle livestock for the holding back from the server to prove the
            // birth was registered, not just accepted.
            var livestock = await _tracing.GetCattleLivestockAsync(WorkingFocusType.Husbandry.ToWorkingFocusArrayWithVALMELINNumber(ServersFixture.Holding), DateTime.Today, DateTime.Today);
            Assert.Contains(livestock.GetCattleLivestockV2Result.Resultdetails, animal => animal.EarTagNumber == "CH 120.0010.0101.4" && animal.Name == "Sämi");
            // RemoveEmptyEntries drops blank lines, so only the three lines with content are
            // counted.
            Assert.Equal(3, message.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Length);
            // One birth submission, with its deformation, publishes exactly one notification.
            Assert.Equal(1, _sent);
        }

        [Fact]
        public async Task RefusedDeceasedNotificationThrowsTheServiceDescriptionAndSendsNothing()
        {
            // Each run uses a new database file named by a GUID in the temp folder, so no user
            // state is carried over between runs.
            var database = new SQLiteDatabase(new SQLiteConnectionString(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")));
            await database.CreateTableAsync<UserInfo>();
            var currentUser = new CurrentLoginUserInfo(new SQLiteRepository<UserInfo>(database));
            // The manager reads this user when saving, so it has to be stored before SaveAsync is
            // called.
            await currentUser.SetCurrentUserAsync(new UserInfo { AgateNumber = ServersFixture.TestUser, VALMELINNumber = ServersFixture.Holding });
            var manager = new DeceasedNotificationManager(_tracing, currentUser, _hub);

            // The server refuses this ear tag, and SaveAsync has to surface that as a
            // DomainException.
            var exception = await Assert.ThrowsAsync<DomainException>(() =>
                manager.SaveAsync(new DeceasedNotificationData { EarTagNumber = "CH 999.9999.9999.9", DeceasedDate = DateTime.Today }));

            Assert.Contains("CH 999.9999.9999.9", exception.Message);
            // A refused notification publishes nothing on the hub.
            Assert.Equal(0, _sent);
        }
    }
}
