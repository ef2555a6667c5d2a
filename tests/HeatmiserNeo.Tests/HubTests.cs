using System;
using System.Globalization;
using System.IO;
using System.Runtime.Loader;
using Crestron.Logos.SplusObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HeatmiserNeo.Tests
{
    public class HubTests
    {
        private static void AssertCommand(Action input, string sent, string reply)
        {
            TestHub.Shared.AssertCommand(TestHub.Shared.Module, input, sent, reply);
        }

        [Fact]
        public void StartWithAKeyThatDoesNotMatchRunsTheTrial()
        {
            // With withNeoHub false, nothing listens at the hub's address. Right after
            // construction the feedback must show the trial running, both licensed and in trial,
            // with no connection made.
            var hub = new TestHub(withNeoHub: false).Module;

            Assert.Equal("1", hub.Output("ISINTRIAL_FB"));
            Assert.Equal("1", hub.Output("ISLICENCED_FB"));
            Assert.Equal("0", hub.Output("ISINITIALISED_FB"));
            Assert.Equal("0", hub.Output("APICONNECTION_FB"));
        }

        [Fact]
        public void InitialiseHubConnectsAndPollsRepeatedly()
        {
            // A small poll frequency lets the wait at the end see three or more GET_LIVE_DATA
            // reads, which shows that polling repeats after connecting.
            var hub = new TestHub(pollFrequency: 30).Connected();
            var module = hub.Module;

            Assert.Equal("1", module.Output("APICONNECTION_FB"));
            Assert.Equal("C", module.Output("TEMPERATUREFORMAT__DOLLAR__"));
            Assert.Equal("0", module.Output("AWAY_FB"));
            Assert.Equal("1", module.Output("HOLIDAY_FB"));
            Assert.Equal("Sun Dec 20 10:00:00 2026", module.Output("HOLIDAYEND__DOLLAR__"));
            Assert.Equal("2026", module.Output("HOLIDAYENDYEAR_FB__POUND__"));
            Assert.Equal("12", module.Output("HOLIDAYENDMONTH_FB__POUND__"));
            Assert.Equal("20", module.Output("HOLIDAYENDDAY_FB__POUND__"));
            Assert.Equal("10", module.Output("HOLIDAYENDHOUR_FB__POUND__"));
            Assert.Equal("0", module.Output("HOLIDAYENDMINUTE_FB__POUND__"));

            TestHub.WaitFor(() => hub.NeoHub.Received.FindAll(c => c == "GET_LIVE_DATA 0").Count >= 3);
        }

        [Fact]
        public void EngineersDataThatFailsToParseLeavesTheRestOfThePollWorking()
        {
            // The copy turns FROST_TEMP from a number into a string, so the engineers data fails
            // to parse while the module still connects and writes an error. The replace needs the
            // file to hold exactly "FROST_TEMP": 12.0; otherwise the copy is unchanged and no
            // error is written.
            var dataFile = Path.GetTempFileName();
            File.WriteAllText(dataFile, File.ReadAllText(TestHub.DataFile).Replace("\"FROST_TEMP\": 12.0", "\"FROST_TEMP\": \"warm\""));
            try
            {
                var module = new TestHub(dataFile: dataFile).Connected().Module;
                Assert.Contains("Error", module.Written("LATESTMESSAGE__DOLLAR__"));
            }
            finally
            {
                // The temporary copy is deleted even when the assertion fails.
                File.Delete(dataFile);
            }
        }

        /// <summary>
        /// The hub registry is process-wide and holds the other tests' hubs: the last hub is
        /// disposed in a copy of the library loaded on its own.
        /// </summary>
        [Fact]
        public void AHubCanBeAddedAfterTheLastHubIsDisposed()
        {
            // A collectible load context gives a copy of HeatmiserNeo.dll with its own static
            // state. Its registry therefore starts empty, whatever hubs the other tests added. Its
            // types are fetched by name and driven through dynamic, because they are not the types
            // this project compiles against.
            var library = new AssemblyLoadContext("fresh", true).LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "HeatmiserNeo.dll"));
            var hubType = library.GetType("Zenvatix.SimplSharp.HeatmiserNeo.HeatmiserHub");
            dynamic first = Activator.CreateInstance(hubType);
            first.Initialise("127.0.0.1", "", TestHub.Token, "first", 6000);
            first.Dispose();

            dynamic second = Activator.CreateInstance(hubType);
            second.Initialise("127.0.0.1", "", TestHub.Token, "second", 6000);
            // Exactly one hub must be registered: disposing the first removes it, and the second
            // can still be added afterwards.
            Assert.Equal(1, library.GetType("midaLio.HubRegistry").GetMethod("HubCount").Invoke(null, null));
        }

        [Fact]
        public void QueryDataPollsOnce()
        {
            var hub = TestHub.Shared;
            // The three commands received after the QUERYDATA push must be the data reads in this
            // order. The check runs while waiting for the module to write Hub data updated.
            TestHub.WaitForWrite(hub.Module, "LATESTMESSAGE__DOLLAR__", "Hub data updated",
                () => Assert.Equal(new[] { "GET_LIVE_DATA 0", "GET_ENGINEERS 0", "GET_SYSTEM 0" },
                    hub.Sent(() => hub.Module.Push("QUERYDATA"), 3)));
        }

        [Fact]
        public void AwayOnAndOff()
        {
            var module = TestHub.Shared.Module;
            AssertCommand(() => module.Push("AWAYON"), "AWAY_ON 0", "AWAY_ON received");
            AssertCommand(() => module.Push("AWAYOFF"), "AWAY_OFF 0", "AWAY_OFF received");
        }

        [Fact]
        public void StartHolidaySendsTheDatesEntered()
        {
            var module = TestHub.Shared.Module;
            module.SetAnalog("HOLIDAYSTARTDAY__POUND__", 20);
            module.SetAnalog("HOLIDAYSTARTMONTH__POUND__", 12);
            module.SetAnalog("HOLIDAYSTARTYEAR__POUND__", 2026);
            module.SetAnalog("HOLIDAYSTARTHOUR__POUND__", 10);
            module.SetAnalog("HOLIDAYSTARTMINUTE__POUND__", 30);
            module.SetAnalog("HOLIDAYENDDAY__POUND__", 3);
            module.SetAnalog("HOLIDAYENDMONTH__POUND__", 1);
            module.SetAnalog("HOLIDAYENDYEAR__POUND__", 2027);
            module.SetAnalog("HOLIDAYENDHOUR__POUND__", 18);
            module.SetAnalog("HOLIDAYENDMINUTE__POUND__", 45);

            // Each stamp is hours, minutes, seconds, day, month and four-digit year, zero-padded
            // to fourteen digits. For example, hour 10 and minute 30 start the first stamp as
            // 103000, and day 3 of month 1 appear as 0301 in the second.
            AssertCommand(() => module.Push("STARTHOLIDAY"), "HOLIDAY ['10300020122026'|'18450003012027']", "HOLIDAY received");
        }

        [Fact]
        public void StartHolidayForDaysStartsNowAndEndsThatManyDaysLater()
        {
            var hub = TestHub.Shared;
            hub.Module.SetAnalog("HOLIDAYFORDAYS__POUND__", 3);

            // Splitting on single quotes gives the command head, the start stamp, the text between
            // the stamps, the end stamp and the closing bracket, so the stamps sit at positions 1
            // and 3.
            var sent = hub.Sent(() => hub.Module.Push("STARTHOLIDAYFORDAYS"))[0];
            var dates = sent.Split('\'');
            var start = DateTime.ParseExact(dates[1], "HHmmssddMMyyyy", CultureInfo.InvariantCulture);
            var end = DateTime.ParseExact(dates[3], "HHmmssddMMyyyy", CultureInfo.InvariantCulture);
            Assert.InRange(start, DateTime.Now, DateTime.Now.AddSeconds(6));
            // The end must be exactly three days after the start, whatever the time of day.
            Assert.Equal(TimeSpan.FromDays(3), end - start);
        }

        [Fact]
        public void CancelHoliday()
        {
            AssertCommand(() => TestHub.Shared.Module.Push("CANCELHOLIDAY"), "CANCEL_HOLIDAY 0", "CANCEL_HOLIDAY received");
        }

        [Fact]
        public void SetCelsiusAndFahrenheit()
        {
            var module = TestHub.Shared.Module;
            AssertCommand(() => module.Push("SETCELCIUS"), "SET_TEMP_FORMAT 'C'", "SET_TEMP_FORMAT received");
            AssertCommand(() => module.Push("SETFAHRENHEIT"), "SET_TEMP_FORMAT 'F'", "SET_TEMP_FORMAT received");
        }

        [Fact]
        public void ImpossibleHolidaysAreNotSent()
        {
            var hub = TestHub.Shared;
            hub.Module.SetAnalog("HOLIDAYSTARTMONTH__POUND__", 13);
            hub.Module.SetAnalog("HOLIDAYFORDAYS__POUND__", 0);

            var sent = hub.Sent(() =>
            {
                hub.Module.Push("STARTHOLIDAY");
                hub.Module.Push("STARTHOLIDAYFORDAYS");
                hub.Module.Push("CANCELHOLIDAY");
            });
            Assert.Equal(new[] { "CANCEL_HOLIDAY 0" }, sent);
        }

        [Fact]
        public void NoNeoHubAtTheAddressLeavesTheHubUninitialised()
        {
            var module = new TestHub(withNeoHub: false).Module;
            // With nothing listening, initialising must end with ISINITIALISED_FB written as 0. A
            // command pushed afterwards must leave LATESTMESSAGE without any value.
            TestHub.WaitForWrite(module, "ISINITIALISED_FB", "0", () => module.Push("INITIALISEHUB"));
            module.Push("AWAYON");

            Assert.Equal("0", module.Output("ISINITIALISED_FB"));
            Assert.Equal("0", module.Output("APICONNECTION_FB"));
            Assert.Null(module.Output("LATESTMESSAGE__DOLLAR__"));
        }

        [Fact]
        public void AnApiKeyTheHubRefusesShowsItsError()
        {
            var hub = new TestHub(apiKey: "wrong");
            hub.Module.Push("INITIALISEHUB");

            TestHub.WaitFor(() => hub.Module.Output("LATESTMESSAGE__DOLLAR__") == "Invalid token");
            Assert.Equal("0", hub.Module.Output("ISINITIALISED_FB"));
        }

        /// <summary>
        /// The licence is one per process, and the other tests run a trial: the refused licence is
        /// seen through the example, in a process of its own, started with no offline key.
        /// </summary>
        [Fact]
        public void WithNoKeyTheLicenceIsRefusedAndNothingIsSent()
        {
            using (var neoHub = new NeoHub.NeoHubServer("127.0.0.250", TestHub.Token, TestHub.DataFile))
            using (var example = new ExampleProcess())
            {
                example.Send("hub IPADDRESS 127.0.0.250\nhub APIKEY secret\nhub HUBID home\n" +
                             "hub POLLFREQUENCY 6000\nstart\nhub INITIALISEHUB\n");
                // Waiting for the first poll message means the poll timer has fired before AWAYON
                // is pushed.
                example.WaitFor("hub LATESTMESSAGE__DOLLAR__ = Poll timer trigger");
                example.Send("hub AWAYON\n");

                var lines = example.Finish();
                Assert.Contains("hub ISLICENCED_FB = 0", lines);
                Assert.Contains("hub ISINTRIAL_FB = 0", lines);
                // The licence message must be the last line written, coming after the AWAYON push.
                Assert.EndsWith("hub LATESTMESSAGE__DOLLAR__ = Cannot execute command - Licence has expired", lines.TrimEnd());
                Assert.Empty(neoHub.Received);
            }
        }
    }
}
