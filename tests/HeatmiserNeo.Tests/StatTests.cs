using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.Logos.SplusObjects;
using UserModule_HEATMISERNEO_STAT_ZENVATIX__V5_01;
using Xunit;
using Zenvatix.SimplSharp.HeatmiserNeo;

namespace HeatmiserNeo.Tests
{
    public class StatTests
    {
        /// <summary>
        /// Lazy makes the first test that needs the connected stat create and connect it once;
        /// later tests reuse it without connecting again.
        /// </summary>
        private static readonly Lazy<UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01> Connected =
            new Lazy<UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01>(() =>
            {
                var stat = Stat("Lounge", "1234", TestHub.Shared.HubId);
                stat.Push("CONNECTTOHUB");
                return stat;
            });

        private static UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01 Stat(string zone, string pin, string hubId)
        {
            return TestHub.Start<UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01>("stat",
                "ZONENAME", zone, "PIN", pin, "HUBID", hubId);
        }

        private static void AssertCommand(Action<SplusObject> input, string sent)
        {
            var reply = sent.Substring(0, sent.IndexOf(' ')) + " received";
            TestHub.Shared.AssertCommand(Connected.Value, () => input(Connected.Value), sent, reply);
        }

        [Fact]
        public void ConnectToHubFillsEveryFeedbackAndRefreshesItOnEachPoll()
        {
            var stat = Connected.Value;
            // Temperatures are in tenths of a degree, as in the setters below, so 210 is 21.0. The
            // other values are counts, names and flags.
            var expected = new Dictionary<string, string>
            {
                { "ISREGISTERED_FB", "1" }, { "SETTEMPERATURE_FB__POUND__", "210" },
                { "ACTUALTEMPERATURE_FB__POUND__", "215" }, { "HOLDTEMPERATURE_FB__POUND__", "225" },
                { "FLOORTEMPERATURE_FB__POUND__", "195" }, { "COOLTEMPERATURE_FB__POUND__", "240" },
                { "AVERAGETEMPERATURE_FB__POUND__", "220" }, { "HOLDHOUR_FB__POUND__", "1" },
                { "HOLDMINUTE_FB__POUND__", "30" }, { "FROSTPROTECTTEMPERATURE_FB__POUND__", "120" },
                { "SWITCHINGDIFFERENTIAL_FB__POUND__", "1" }, { "MAXPREHEATTIME_FB__POUND__", "2" },
                { "FANSPEED_FB__POUND__", "3" }, { "HCMODE_FB__POUND__", "4" },
                { "DEVICETYPE_FB__DOLLAR__", "Neostat V2" }, { "PROGRAMMODE_FB__DOLLAR__", "5DAY/2DAY" },
                { "AWAYMODE_FB", "0" }, { "COOLMODE_FB", "0" }, { "LOCKED_FB", "0" }, { "OFFLINE_FB", "0" },
                { "FROSTPROTECTMODE_FB", "0" }, { "ISHEATING_FB", "1" }, { "ISCOOLING_FB", "0" },
                { "ISONHOLIDAY_FB", "1" }, { "ISTHERMOSTAT_FB", "1" }, { "ISTIMECLOCK_FB", "0" },
                { "ISTIMECLOCKON_FB", "0" },
            };
            foreach (var output in expected)
            {
                // Each failure message names the output and its actual value, so the differing
                // feedback is plain.
                Assert.True(output.Value == stat.Output(output.Key), output.Key + " = " + stat.Output(output.Key));
            }

            // A poll asked for with QUERYDATA on the shared hub must write ISREGISTERED_FB as 1
            // again. This shows the stat refreshes on each poll, not only on connecting.
            TestHub.WaitForWrite(stat, "ISREGISTERED_FB", "1", () => TestHub.Shared.Module.Push("QUERYDATA"));
        }

        [Fact]
        public void LockWithThePinAndUnlock()
        {
            // The pin's four digits are sent as a list of numbers before the zone name; unlocking
            // sends no pin.
            AssertCommand(stat => stat.Push("LOCK"), "LOCK [[1,2,3,4], 'Lounge']");
            AssertCommand(stat => stat.Push("UNLOCK"), "UNLOCK ['Lounge']");
        }

        [Fact]
        public void HoldOnAndCancelHold()
        {
            Connected.Value.SetAnalog("SETHOLDTEMPERATURE__POUND__", 225);
            Connected.Value.SetAnalog("SETHOLDHOUR__POUND__", 1);
            Connected.Value.SetAnalog("SETHOLDMINUTE__POUND__", 30);
            // Hold temperature 225 goes out as 22.5, with hours and minutes as entered. Cancelling
            // sends a fixed zero-length hold with its own id, ignoring the values set above.
            AssertCommand(stat => stat.Push("HOLDON"), "HOLD [{'temp':22.5, 'hours':1,'minutes':30,'id':'hold'},['Lounge']]");
            AssertCommand(stat => stat.Push("CANCELHOLD"),
                "HOLD [{'temp':16, 'cool': 24, 'hours': 0, 'minutes':00, 'id':'CancelHold'},['Lounge']]");
        }

        [Fact]
        public void BoostOnAndCancelBoost()
        {
            Connected.Value.SetAnalog("SETBOOSTHOUR__POUND__", 2);
            Connected.Value.SetAnalog("SETBOOSTMINUTE__POUND__", 15);
            // Boost sends only hours and minutes; cancelling is BOOST_OFF with zero hours and zero
            // minutes.
            AssertCommand(stat => stat.Push("BOOSTON"), "BOOST_ON [{'hours':2,'minutes':15},['Lounge']]");
            AssertCommand(stat => stat.Push("CANCELBOOST"), "BOOST_OFF [{'hours':0,'minutes':0},['Lounge']]");
        }

        [Fact]
        public void FrostOnAndOff()
        {
            AssertCommand(stat => stat.Push("FROSTON"), "FROST_ON ['Lounge']");
            AssertCommand(stat => stat.Push("FROSTOFF"), "FROST_OFF ['Lounge']");
        }

        [Fact]
        public void FanSpeeds()
        {
            AssertCommand(stat => stat.Push("FANOFF"), "SET_FAN_SPEED ['OFF', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETFANLOW"), "SET_FAN_SPEED ['LOW', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETFANMEDIUM"), "SET_FAN_SPEED ['MED', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETFANHIGH"), "SET_FAN_SPEED ['HIGH', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETFANAUTO"), "SET_FAN_SPEED ['AUTO', ['Lounge']]");
        }

        [Fact]
        public void HeatingCoolingModes()
        {
            AssertCommand(stat => stat.Push("SETCOOLINGMODE"), "SET_HC_MODE ['COOLING', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETHEATINGMODE"), "SET_HC_MODE ['HEATING', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETAUTOMODE"), "SET_HC_MODE ['AUTO', ['Lounge']]");
            AssertCommand(stat => stat.Push("SETVENTMODE"), "SET_HC_MODE ['VENT', ['Lounge']]");
        }

        [Fact]
        public void AnalogSetters()
        {
            // Each setter sends as soon as its analog changes, with no button push. Temperatures
            // are divided by ten, so 215 becomes 21.5 and 120 becomes 12. Differential, preheat
            // and timer hold values go out as entered. The bracket layouts differ by command and
            // must match exactly.
            AssertCommand(stat => stat.SetAnalog("SETPOINTTEMPERATURE__POUND__", 215), "SET_TEMP [21.5,'Lounge']");
            AssertCommand(stat => stat.SetAnalog("SETCOOLTEMPERATURE__POUND__", 245), "SET_COOL_TEMP [24.5,'Lounge']");
            AssertCommand(stat => stat.SetAnalog("SETFROSTTEMPERATURE__POUND__", 120), "SET_FROST [12, 'Lounge']");
            AssertCommand(stat => stat.SetAnalog("SETDIFFERENTIAL__POUND__", 2), "SET_DIFF [2, ['Lounge']]");
            AssertCommand(stat => stat.SetAnalog("SETMAXPREHEATTIME__POUND__", 3), "SET_PREHEAT [3,['Lounge']]");
            AssertCommand(stat => stat.SetAnalog("SETTIMERHOLDON__POUND__", 30), "TIMER_HOLD_ON [30,'Lounge']");
            AssertCommand(stat => stat.SetAnalog("SETTIMERHOLDOFF__POUND__", 45), "TIMER_HOLD_OFF [45,'Lounge']");
        }

        /// <summary>AwayOn and AwayOff are public calls of the library, with no module input.</summary>
        [Fact]
        public void AwayOnAndOffFromTheLibrary()
        {
            var hub = new TestHub().Connected();
            var replies = new List<string>();
            var stat = new HeatmiserStat();
            // The callback and the wait below both lock replies, because a message may be added
            // while the test reads the list.
            stat.LatestMessageDisplay = message => { lock (replies) { replies.Add(message.ToString()); } };
            stat.Initialise("Lounge", "1234", hub.HubId);
            stat.ConnectToHub();

            Assert.Equal(new[] { "AWAY_ON ['Lounge']" }, hub.Sent(stat.AwayOn));
            Assert.Equal(new[] { "AWAY_OFF ['Lounge']" }, hub.Sent(stat.AwayOff));
            // The AWAY_OFF reply comes back through LatestMessageDisplay after the send, so the
            // test waits for it.
            TestHub.WaitFor(() => { lock (replies) { return replies.Contains("AWAY_OFF received"); } });
        }

        [Fact]
        public void InputsOutOfRangeAreNotSent()
        {
            var stat = Connected.Value;
            var sent = TestHub.Shared.Sent(() =>
            {
                // Differential 4, preheat 6 and boost minute 61 are out of range, and hold
                // temperature 0 makes HOLDON invalid, so none of these is sent. The valid FROSTON
                // must be the only command received.
                stat.SetAnalog("SETDIFFERENTIAL__POUND__", 4);
                stat.SetAnalog("SETMAXPREHEATTIME__POUND__", 6);
                stat.SetAnalog("SETBOOSTHOUR__POUND__", 1);
                stat.SetAnalog("SETBOOSTMINUTE__POUND__", 61);
                stat.Push("BOOSTON");
                stat.SetAnalog("SETHOLDTEMPERATURE__POUND__", 0);
                stat.SetAnalog("SETHOLDMINUTE__POUND__", 10);
                stat.Push("HOLDON");
                stat.Push("FROSTON");
            });
            Assert.Equal(new[] { "FROST_ON ['Lounge']" }, sent);
        }

        [Fact]
        public void APinThatIsNotFourDigitsIsNotSent()
        {
            foreach (var pin in new[] { "123", "12a4" })
            {
                // Three digits and a non-digit both fail the pin check. An unregistered stat
                // normally answers a command with Not connected to hub, as the test below shows.
                // Here LOCK writes nothing at all, which shows the pin is checked first.
                var stat = Stat("Lounge", pin, "nohub");
                stat.Push("LOCK");
                Assert.Empty(stat.Written("LATESTMESSAGE__DOLLAR__"));
            }
        }

        [Fact]
        public void WithoutAZoneOrHubOrHubDataTheStatIsNotRegistered()
        {
            var withoutData = new TestHub();
            // Each case fails in one way: a zone the shared hub does not have, a hub whose data
            // has not been fetched, or a hub id no hub uses. Each must leave ISREGISTERED_FB unset
            // and answer a later command with Not connected to hub.
            var stats = new[]
            {
                Stat("Kitchen", "1234", TestHub.Shared.HubId),
                Stat("Lounge", "1234", withoutData.HubId),
                Stat("Lounge", "1234", "nohub"),
            };
            foreach (var stat in stats)
            {
                stat.Push("CONNECTTOHUB");
                stat.Push("UNLOCK");
                Assert.Null(stat.Output("ISREGISTERED_FB"));
                Assert.Equal("Not connected to hub", stat.Output("LATESTMESSAGE__DOLLAR__"));
            }
        }
    }
}
