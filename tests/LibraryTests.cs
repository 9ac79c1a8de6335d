using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using NorvaTra.CommandResults;
using NorvaTra.Commands;
using NorvaTra.Models;
using NorvaTra.ViewModels;
using SQLite;
using Xunit;

namespace NorvaTra.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void InitReadsTheEmbeddedConfiguration()
        {
            // After Init, AppInfrastructure must hold a base URL on localhost and API version v1.
            Configuration.Init();

            var infrastructure = Configuration.AppInfrastructure.Infrastructure;
            Assert.StartsWith("http://localhost", infrastructure.BaseApiUrl);
            Assert.Equal("v1", infrastructure.ApiVersion);
        }

        /// <summary>
        /// The five listed codes count as success; status 0, the default of an unset code, and 400
        /// must not.
        /// </summary>
        [Theory]
        [InlineData(HttpStatusCode.OK, true)]
        [InlineData(HttpStatusCode.Created, true)]
        [InlineData(HttpStatusCode.Accepted, true)]
        [InlineData(HttpStatusCode.NoContent, true)]
        [InlineData(HttpStatusCode.NotModified, true)]
        [InlineData((HttpStatusCode)0, false)]
        [InlineData(HttpStatusCode.BadRequest, false)]
        public void IsSuccessHoldsForTheFiveSuccessCodesOnly(HttpStatusCode code, bool success)
        {
            Assert.Equal(success, new BaseResult { ResponseStatusCode = code }.IsSuccess);
        }

        [Fact]
        public void CommandsResultsAndViewModelsTravelAsJson()
        {
            // A fresh Guid makes the DeviceID check prove that the value travels through JSON
            // rather than matching a default.
            var command = new SignInCommand { Email = "a@b.c", Action = LoginAction.Login, PlatformInformation = new PlatformInformation { Platform = "Android", DeviceID = Guid.NewGuid() } };
            var sentCommand = JsonConvert.DeserializeObject<SignInCommand>(JsonConvert.SerializeObject(command));
            Assert.Equal(command.PlatformInformation.DeviceID, sentCommand.PlatformInformation.DeviceID);
            Assert.Equal(LoginAction.Login, sentCommand.Action);

            // An empty JSON object must give LoginSuccessfull, so a result that never sets
            // ActionResult, like the one below, reads as LoginSuccessfull after the round trip
            // too.
            Assert.Equal(LoginAction.LoginSuccessfull, JsonConvert.DeserializeObject<SignInResult>("{}").ActionResult);
            var result = new SignInResult { ResponseStatusCode = HttpStatusCode.OK, Settings = new SettingsViewModel { NotificationFrequency = NotificationFrequency.Weekly } };
            var received = JsonConvert.DeserializeObject<SignInResult>(JsonConvert.SerializeObject(result));
            Assert.True(received.IsSuccess);
            Assert.Equal(LoginAction.LoginSuccessfull, received.ActionResult);
            Assert.Equal(NotificationFrequency.Weekly, received.Settings.NotificationFrequency);
        }

        [Fact]
        public void ProfilesAndNotificationsAreStoredInSqlite()
        {
            // A unique temp file name keeps this database apart from any other run.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db3");
            try
            {
                using (var db = new SQLiteConnection(path))
                {
                    db.CreateTable<PartnerProfile>();
                    db.CreateTable<UserNotification>();
                    var profile = new PartnerProfile { FirstName = "Ada" };
                    // LastUpdatedOn must be set at construction to about the current UTC time;
                    // Duration makes the one-minute bound hold either way.
                    Assert.True((DateTime.UtcNow - profile.LastUpdatedOn).Duration() < TimeSpan.FromMinutes(1));
                    db.Insert(profile);
                    db.Insert(new PartnerProfile { FirstName = "Bea" });
                    db.Insert(new UserNotification { Message = "Hello", IsRead = true });

                    // The test requires Id to be assigned 1 and 2 in insertion order and to act as
                    // the key that Get looks up.
                    Assert.Equal(new[] { 1, 2 }, db.Table<PartnerProfile>().Select(p => p.Id).ToArray());
                    Assert.Equal("Bea", db.Get<PartnerProfile>(2).FirstName);
                    // The stored timestamp must read back equal to the value set at construction.
                    Assert.Equal(profile.LastUpdatedOn, db.Get<PartnerProfile>(1).LastUpdatedOn);
                    Assert.True(db.Get<UserNotification>(1).IsRead);
                }
            }
            finally
            {
                // Runs even when an assertion fails; the using block has already closed the
                // connection, so the file can be deleted.
                File.Delete(path);
            }
        }
    }
}
