/*
 * Connects a control program's signals to one HeatmiserStat device object. LogosSplusInitialize
 * builds the input, output and parameter signal objects, registers each under its index constant
 * and attaches push or change handlers. LogosSimplSharpInitialize creates the device object.
 * FunctionMain then hands the device one callback per feedback output and calls Initialise with
 * the zone name, PIN and hub ID parameters. From then on, each digital push or analog change
 * becomes one call on the device, and the device reports state back by invoking the callbacks,
 * each of which copies its argument onto one output signal.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Zenvatix.SimplSharp.HeatmiserNeo;

namespace UserModule_HEATMISERNEO_STAT_ZENVATIX__V5_01
{
    /// <summary>
    /// Each instance owns its own signals and its own G_DEVICE. Control runs in two directions
    /// only: inputs to device through the handlers, and device to outputs through the ON...
    /// callbacks. No handler writes an output directly.
    /// </summary>
    public class UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01 : SplusObject
    {
        /// <summary>
        /// Static, so one CCriticalSection object is shared by every instance of this class rather
        /// than one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Digital inputs. Each acts only on a rising edge, because LogosSplusInitialize attaches
        /// them to OnDigitalPush alone, so releasing a button does nothing. Each maps to one device
        /// call that takes either no argument or one fixed string.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput CONNECTTOHUB;
        Crestron.Logos.SplusObjects.DigitalInput LOCK;
        Crestron.Logos.SplusObjects.DigitalInput UNLOCK;
        Crestron.Logos.SplusObjects.DigitalInput CANCELHOLD;
        Crestron.Logos.SplusObjects.DigitalInput CANCELBOOST;
        Crestron.Logos.SplusObjects.DigitalInput BOOSTON;
        Crestron.Logos.SplusObjects.DigitalInput FROSTON;
        Crestron.Logos.SplusObjects.DigitalInput FROSTOFF;
        Crestron.Logos.SplusObjects.DigitalInput FANOFF;
        Crestron.Logos.SplusObjects.DigitalInput HOLDON;
        Crestron.Logos.SplusObjects.DigitalInput SETFANHIGH;
        Crestron.Logos.SplusObjects.DigitalInput SETFANMEDIUM;
        Crestron.Logos.SplusObjects.DigitalInput SETFANLOW;
        Crestron.Logos.SplusObjects.DigitalInput SETFANAUTO;
        Crestron.Logos.SplusObjects.DigitalInput SETCOOLINGMODE;
        Crestron.Logos.SplusObjects.DigitalInput SETHEATINGMODE;
        Crestron.Logos.SplusObjects.DigitalInput SETAUTOMODE;
        Crestron.Logos.SplusObjects.DigitalInput SETVENTMODE;
        /// <summary>
        /// Analog inputs. Seven of them (differential, max preheat, frost, timer hold on, timer
        /// hold off, setpoint, cool) have change handlers and send their value as soon as it
        /// changes. The other five are read only when BOOSTON or HOLDON is pushed.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SETDIFFERENTIAL__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETMAXPREHEATTIME__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETFROSTTEMPERATURE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETTIMERHOLDON__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETTIMERHOLDOFF__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETPOINTTEMPERATURE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETCOOLTEMPERATURE__POUND__;
        /// <summary>
        /// Read only inside BOOSTON_OnPush_12. Changing these alone sends nothing, so they must
        /// already hold the wanted hours and minutes when BOOSTON is pushed.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SETBOOSTHOUR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETBOOSTMINUTE__POUND__;
        /// <summary>
        /// Read together in HOLDON_OnPush_13 as temperature, hours and minutes. Like the boost
        /// pair, they have no change handler and take effect only on the next HOLDON push.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SETHOLDTEMPERATURE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETHOLDHOUR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput SETHOLDMINUTE__POUND__;
        /// <summary>
        /// Digital feedback outputs. Each one is written by exactly one ON... callback that
        /// FunctionMain hands to G_DEVICE. No input handler writes them.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput ISREGISTERED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput AWAYMODE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput COOLMODE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput LOCKED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput OFFLINE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput FROSTPROTECTMODE_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISHEATING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISCOOLING_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISONHOLIDAY_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISTHERMOSTAT_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISTIMECLOCK_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISTIMECLOCKON_FB;
        /// <summary>
        /// Analog feedback outputs, likewise written only by device callbacks. SETTEMPERATURE_FB#
        /// and COOLTEMPERATURE_FB# carry the setpoints back, so a panel shows the value the device
        /// reports rather than the value last sent.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SETTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput ACTUALTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput AVERAGETEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLDTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput SWITCHINGDIFFERENTIAL_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput FLOORTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput COOLTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput FROSTPROTECTTEMPERATURE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLDHOUR_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLDMINUTE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput FANSPEED_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HCMODE_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput MAXPREHEATTIME_FB__POUND__;
        /// <summary>
        /// Text feedback. These are filled from StringDisplayDelegate callbacks through UpdateValue
        /// rather than by assigning a Value.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput DEVICETYPE_FB__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput PROGRAMMODE_FB__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput LATESTMESSAGE__DOLLAR__;
        /// <summary>
        /// The three parameters are read in one place only, FunctionMain, and passed to Initialise
        /// in the order zone name, PIN, hub ID.
        /// </summary>
        StringParameter ZONENAME;
        StringParameter PIN;
        StringParameter HUBID;
        /// <summary>
        /// The single device object that every handler calls and every callback is attached to. It
        /// is created in LogosSimplSharpInitialize, and the handlers use it without a null check.
        /// </summary>
        HeatmiserStat G_DEVICE;

        /// <summary>
        /// Handler shape shared by every input handler below. It casts the event info, opens the
        /// framework execution context and makes one device call. Any exception, including one
        /// thrown by the device call, goes to ObjectCatchHandler, and ObjectFinallyHandler always
        /// runs with the same event args.
        /// </summary>
        object CONNECTTOHUB_OnPush_0(Object __EventInfo__)
        {
            // The cast sits before the try, so the args are in scope for ObjectFinallyHandler in
            // the finally block.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                // Enters the framework's execution context for this signal event. In these
                // handlers the context is used only to hold a position number.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 122;
                // Asks the device to connect. The zone, PIN and hub ID it works with are the ones
                // FunctionMain passed to Initialise.
                G_DEVICE.ConnectToHub();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            // InputChangeHandlerWrapper takes a delegate returning object. The value returned is
            // not read anywhere in this class.
            return this;
        }

        /// <summary>
        /// Lock and unlock are separate inputs rather than one toggle. Each push sends a fixed
        /// command whatever LOCKED_FB currently shows.
        /// </summary>
        object LOCK_OnPush_1(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 127;
                G_DEVICE.Lock();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Lock state comes back through LockDisplay and ONLOCKUPDATE, not from this handler.
        /// </summary>
        object UNLOCK_OnPush_2(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 132;
                G_DEVICE.Unlock();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Sends no values. The hold temperature, hour and minute inputs keep their values and are
        /// reused by the next HOLDON push.
        /// </summary>
        object CANCELHOLD_OnPush_3(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 137;
                G_DEVICE.CancelHold();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// The counterpart of BOOSTON. The boost hour and minute inputs keep their values for the
        /// next boost.
        /// </summary>
        object CANCELBOOST_OnPush_4(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 142;
                G_DEVICE.CancelBoost();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Frost on and frost off are two fixed commands. The frost temperature itself is sent
        /// separately by the SETFROSTTEMPERATURE# change handler.
        /// </summary>
        object FROSTON_OnPush_5(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 147;
                G_DEVICE.FrostOn();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Frost mode state comes back through FrostProtectModeDisplay into FROSTPROTECTMODE_FB.
        /// </summary>
        object FROSTOFF_OnPush_6(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 152;
                G_DEVICE.FrostOff();
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Each fan input passes one fixed string to SetFan. The five strings used are OFF, HIGH,
        /// MED, LOW and AUTO. The resulting speed comes back as a number on FANSPEED_FB#, not as
        /// one of these strings.
        /// </summary>
        object FANOFF_OnPush_7(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 157;
                G_DEVICE.SetFan("OFF");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETFANHIGH_OnPush_8(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 162;
                G_DEVICE.SetFan("HIGH");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETFANMEDIUM_OnPush_9(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 167;
                // The medium input sends the abbreviation MED, not MEDIUM.
                G_DEVICE.SetFan("MED");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETFANLOW_OnPush_10(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 172;
                G_DEVICE.SetFan("LOW");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETFANAUTO_OnPush_11(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 177;
                G_DEVICE.SetFan("AUTO");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Boost duration is taken from the two analog inputs at the moment of the push. Example:
        /// with SETBOOSTHOUR# at 1 and SETBOOSTMINUTE# at 30, a push calls BoostOn(1, 30).
        /// </summary>
        object BOOSTON_OnPush_12(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 182;
                // Nothing here checks the values, so if both inputs hold 0 the call is BoostOn(0,
                // 0), and out-of-range numbers are passed as they are.
                G_DEVICE.BoostOn(SETBOOSTHOUR__POUND__.IntValue, SETBOOSTMINUTE__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Hold takes temperature, hours and minutes in that argument order. Example: inputs 21, 2
        /// and 0 give HoldOn(21, 2, 0).
        /// </summary>
        object HOLDON_OnPush_13(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 187;
                // All three values are read with IntValue at push time and are not range-checked.
                // A later change to any of them does not alter a hold already sent.
                G_DEVICE.HoldOn(SETHOLDTEMPERATURE__POUND__.IntValue, SETHOLDHOUR__POUND__.IntValue, SETHOLDMINUTE__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// The mode inputs pass fixed strings to SetHcMode: COOLING, HEATING, AUTO and VENT. The
        /// mode the device reports comes back as a number on HCMODE_FB#, which ONHCMODE passes
        /// through without mapping it to these strings.
        /// </summary>
        object SETCOOLINGMODE_OnPush_14(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 192;
                G_DEVICE.SetHcMode("COOLING");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETHEATINGMODE_OnPush_15(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 197;
                G_DEVICE.SetHcMode("HEATING");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETAUTOMODE_OnPush_16(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 202;
                G_DEVICE.SetHcMode("AUTO");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETVENTMODE_OnPush_17(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 207;
                G_DEVICE.SetHcMode("VENT");
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Change handler shape. It fires on each analog change and forwards the new value at once,
        /// so an input that moves through several values produces one device call per value.
        /// </summary>
        object SETDIFFERENTIAL__POUND___OnChange_18(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 212;
                // The differential sent here comes back on SWITCHINGDIFFERENTIAL_FB# through
                // SwitchDifferentialDisplay and ONSWITCHINGDIFFERENTIALDISPLAY.
                G_DEVICE.SetDifferential(SETDIFFERENTIAL__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// The setpoint is sent as soon as it changes. The value the device reports back appears on
        /// SETTEMPERATURE_FB# through SetTempDisplay and ONSETTEMPERATUREDISPLAY.
        /// </summary>
        object SETPOINTTEMPERATURE__POUND___OnChange_19(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 217;
                G_DEVICE.SetTemperature(SETPOINTTEMPERATURE__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Cool setpoint. Its echo returns on COOLTEMPERATURE_FB# through SetCoolDisplay and
        /// ONCOOLTEMPERATURE.
        /// </summary>
        object SETCOOLTEMPERATURE__POUND___OnChange_20(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 222;
                G_DEVICE.SetCoolTemperature(SETCOOLTEMPERATURE__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Frost temperature. The reported value returns on FROSTPROTECTTEMPERATURE_FB# through
        /// FrostProtectTempDisplay and ONFROSTTEMPERATURE.
        /// </summary>
        object SETFROSTTEMPERATURE__POUND___OnChange_21(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 227;
                G_DEVICE.SetFrostTemperature(SETFROSTTEMPERATURE__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Unlike the other analog handlers, this one reads UshortValue, so SetMaxPreHeatTime
        /// receives the unsigned 16-bit value rather than an int. Its echo is MAXPREHEATTIME_FB#,
        /// set by ONPREHEATTIME.
        /// </summary>
        object SETMAXPREHEATTIME__POUND___OnChange_22(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 232;
                G_DEVICE.SetMaxPreHeatTime(SETMAXPREHEATTIME__POUND__.UshortValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Timer hold on and timer hold off each send one int. Neither has a feedback output in
        /// this class.
        /// </summary>
        object SETTIMERHOLDON__POUND___OnChange_23(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 237;
                G_DEVICE.SetTimerHoldOn(SETTIMERHOLDON__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        object SETTIMERHOLDOFF__POUND___OnChange_24(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);

                __context__.SourceCodeLine = 242;
                G_DEVICE.SetTimerHoldOff(SETTIMERHOLDOFF__POUND__.IntValue);
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__SignalEventArg__); }
            return this;
        }

        /// <summary>
        /// Callback shape shared by every ON... method below. The device invokes it through a
        /// delegate that FunctionMain set, SplusSimplSharpDelegateThreadStartCode enters the
        /// framework context, one output is set from the argument, and ObjectFinallyHandler always
        /// runs. With no catch block, an exception raised here propagates back into the device's
        /// call after the finally block runs.
        /// </summary>
        public void ONAWAY(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 247;
                // The ushort goes onto the digital output unchanged. The method does no conversion
                // to 0 or 1.
                AWAYMODE_FB.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as CoolModeDisplay. This is separate from CoolingDisplay, which drives
        /// ISCOOLING_FB.
        /// </summary>
        public void ONCOOLMODE(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 252;
                COOLMODE_FB.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as IsRegisteredDisplay.
        /// </summary>
        public void ONISREGISTERED(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 257;
                ISREGISTERED_FB.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as FloorTempDisplay. Floor temperature has no matching input; it is only
        /// reported.
        /// </summary>
        public void ONFLOORTEMPERATURE(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 262;
                FLOORTEMPERATURE_FB__POUND__.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as LockDisplay. Its name differs from the LOCKED_FB output it drives.
        /// </summary>
        public void ONLOCKUPDATE(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 267;
                LOCKED_FB.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as FrostProtectModeDisplay. This is the state that FROSTON and FROSTOFF change.
        /// </summary>
        public void ONFROSTPROTECTMODE(ushort ARGS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 272;
                FROSTPROTECTMODE_FB.Value = ARGS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HcModeDisplay. The number is written straight to HCMODE_FB#, so any meaning
        /// given to each value is left to whatever reads that output.
        /// </summary>
        public void ONHCMODE(ushort HCMODE)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 277;
                HCMODE_FB__POUND__.Value = HCMODE;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HoldTempDisplay. Hold hour and minute arrive through separate callbacks, so
        /// the three hold outputs can update at different moments.
        /// </summary>
        public void ONHOLD(ushort HOLDTEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 282;
                HOLDTEMPERATURE_FB__POUND__.Value = HOLDTEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as TempDisplay. It drives ACTUALTEMPERATURE_FB#, not the setpoint feedback,
        /// which comes through ONSETTEMPERATUREDISPLAY.
        /// </summary>
        public void ONTEMPERATURE(ushort TEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 287;
                ACTUALTEMPERATURE_FB__POUND__.Value = TEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HoldHourDisplay.
        /// </summary>
        public void ONHOLDHOUR(ushort HOLDHOUR)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 292;
                HOLDHOUR_FB__POUND__.Value = HOLDHOUR;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HoldMinuteDisplay.
        /// </summary>
        public void ONHOLDMINUTE(ushort HOLDMINUTE)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 297;
                HOLDMINUTE_FB__POUND__.Value = HOLDMINUTE;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// String callback shape, here attached as LatestMessageDisplay. The SimplSharpString is
        /// converted with ToString, cast to CrestronString and pushed to the string output with
        /// UpdateValue.
        /// </summary>
        public void ONLATESTMESSAGE(SimplSharpString MESSAGE)
        {
            // A new ASCII CrestronString with capacity 200 is created on each call. The assignment
            // below then replaces this reference with the converted message.
            CrestronString STEMP = new CrestronString(CrestronStringEncoding.eEncodingASCII, 200, this);
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 303;
                // ToString gives a .NET string, and the explicit cast turns it into the
                // CrestronString that UpdateValue takes.
                STEMP = (CrestronString)MESSAGE.ToString();
                __context__.SourceCodeLine = 304;
                ((CrestronString)LATESTMESSAGE__DOLLAR__).UpdateValue(STEMP);
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as AverageTempDisplay.
        /// </summary>
        public void ONAVERAGETEMPERATURE(ushort AVERAGETEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 309;
                AVERAGETEMPERATURE_FB__POUND__.Value = AVERAGETEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as SetCoolDisplay. It drives COOLTEMPERATURE_FB#, the echo of
        /// SETCOOLTEMPERATURE#.
        /// </summary>
        public void ONCOOLTEMPERATURE(ushort COOLTEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 314;
                COOLTEMPERATURE_FB__POUND__.Value = COOLTEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as FanSpeedDisplay. The speed arrives as a number, while the fan inputs send
        /// the strings OFF, HIGH, MED, LOW and AUTO.
        /// </summary>
        public void ONFANSPEED(ushort FANSPEED)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 319;
                FANSPEED_FB__POUND__.Value = FANSPEED;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as FormatDisplay, a name that matches neither this method nor the
        /// PROGRAMMODE_FB$ output it fills. It uses the same string conversion as ONLATESTMESSAGE.
        /// </summary>
        public void ONPROGRAMMODE(SimplSharpString FORMAT)
        {
            CrestronString STEMP = new CrestronString(CrestronStringEncoding.eEncodingASCII, 200, this);
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 325;
                STEMP = (CrestronString)FORMAT.ToString();
                __context__.SourceCodeLine = 326;
                ((CrestronString)PROGRAMMODE_FB__DOLLAR__).UpdateValue(STEMP);
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as PreheatDisplay. It feeds MAXPREHEATTIME_FB#, the echo of SETMAXPREHEATTIME#.
        /// </summary>
        public void ONPREHEATTIME(ushort PREHEATTIME)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 331;
                MAXPREHEATTIME_FB__POUND__.Value = PREHEATTIME;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as FrostProtectTempDisplay.
        /// </summary>
        public void ONFROSTTEMPERATURE(ushort FROSTTEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 336;
                FROSTPROTECTTEMPERATURE_FB__POUND__.Value = FROSTTEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as OfflineDisplay. Like the other ...DISPLAY callbacks that follow, it only
        /// sets one output.
        /// </summary>
        public void ONOFFLINEDISPLAY(ushort OFFLINE)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 341;
                OFFLINE_FB.Value = OFFLINE;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HeatingDisplay.
        /// </summary>
        public void ONISHEATINGDISPLAY(ushort HEATING)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 346;
                ISHEATING_FB.Value = HEATING;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as CoolingDisplay. This is distinct from CoolModeDisplay, which drives
        /// COOLMODE_FB through ONCOOLMODE.
        /// </summary>
        public void ONISCOOLINGDISPLAY(ushort COOLING)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 351;
                ISCOOLING_FB.Value = COOLING;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as HolidayDisplay. The method says INHOLIDAY while the output is
        /// ISONHOLIDAY_FB.
        /// </summary>
        public void ONINHOLIDAYDISPLAY(ushort HOLIDAY)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 356;
                ISONHOLIDAY_FB.Value = HOLIDAY;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as ThermostatDisplay.
        /// </summary>
        public void ONISTHERMOSTATDISPLAY(ushort THERMOSTAT)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 361;
                ISTHERMOSTAT_FB.Value = THERMOSTAT;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as TimeclockDisplay. ISTIMECLOCKON_FB is driven separately, by
        /// IsTimeClockOnDisplay and ONISTIMECLOCKONDISPLAY.
        /// </summary>
        public void ONISTIMECLOCKDISPLAY(ushort TIMECLOCK)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 366;
                ISTIMECLOCK_FB.Value = TIMECLOCK;
            }
            finally { ObjectFinallyHandler(); }
        }

        public void ONISTIMECLOCKONDISPLAY(ushort STATUS)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 371;
                ISTIMECLOCKON_FB.Value = STATUS;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as DeviceTypeDisplay. It uses the same ToString-and-cast conversion as the
        /// other two string callbacks.
        /// </summary>
        public void ONDEVICETYPEDISPLAY(SimplSharpString DEVICETYPE)
        {
            CrestronString STEMP = new CrestronString(CrestronStringEncoding.eEncodingASCII, 200, this);
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 377;
                STEMP = (CrestronString)DEVICETYPE.ToString();
                __context__.SourceCodeLine = 378;
                ((CrestronString)DEVICETYPE_FB__DOLLAR__).UpdateValue(STEMP);
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as SwitchDifferentialDisplay. It echoes SETDIFFERENTIAL#.
        /// </summary>
        public void ONSWITCHINGDIFFERENTIALDISPLAY(ushort DIFFERENTIAL)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 383;
                SWITCHINGDIFFERENTIAL_FB__POUND__.Value = DIFFERENTIAL;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Attached as SetTempDisplay. It echoes SETPOINTTEMPERATURE#.
        /// </summary>
        public void ONSETTEMPERATUREDISPLAY(ushort SETTEMP)
        {
            try
            {
                SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();

                __context__.SourceCodeLine = 388;
                SETTEMPERATURE_FB__POUND__.Value = SETTEMP;
            }
            finally { ObjectFinallyHandler(); }
        }

        /// <summary>
        /// Wires 28 delegate properties on G_DEVICE to the callbacks above, one for each of the 28
        /// outputs, then calls Initialise. It relies on G_DEVICE already existing from
        /// LogosSimplSharpInitialize. Any exception goes to ObjectCatchHandler, so a failure
        /// partway through leaves the later delegates unassigned and Initialise uncalled.
        /// </summary>
        public override object FunctionMain(object __obj__)
        {
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();

                __context__.SourceCodeLine = 398;
                // Every delegate is assigned before Initialise, so none is still unset when the
                // device is initialised. Of the 28, 25 use IntDisplayDelegate and three
                // (LatestMessage, DeviceType, Format) use StringDisplayDelegate.
                G_DEVICE.AwayDisplay = new IntDisplayDelegate(ONAWAY);
                __context__.SourceCodeLine = 399;
                G_DEVICE.CoolModeDisplay = new IntDisplayDelegate(ONCOOLMODE);
                __context__.SourceCodeLine = 400;
                G_DEVICE.FloorTempDisplay = new IntDisplayDelegate(ONFLOORTEMPERATURE);
                __context__.SourceCodeLine = 401;
                G_DEVICE.HoldTempDisplay = new IntDisplayDelegate(ONHOLD);
                __context__.SourceCodeLine = 402;
                G_DEVICE.TempDisplay = new IntDisplayDelegate(ONTEMPERATURE);
                __context__.SourceCodeLine = 403;
                G_DEVICE.HoldHourDisplay = new IntDisplayDelegate(ONHOLDHOUR);
                __context__.SourceCodeLine = 404;
                G_DEVICE.HoldMinuteDisplay = new IntDisplayDelegate(ONHOLDMINUTE);
                __context__.SourceCodeLine = 405;
                // One of the three string callbacks. Its signature takes a SimplSharpString, so it
                // needs StringDisplayDelegate rather than IntDisplayDelegate.
                G_DEVICE.LatestMessageDisplay = new StringDisplayDelegate(ONLATESTMESSAGE);
                __context__.SourceCodeLine = 406;
                G_DEVICE.AverageTempDisplay = new IntDisplayDelegate(ONAVERAGETEMPERATURE);
                __context__.SourceCodeLine = 407;
                G_DEVICE.HcModeDisplay = new IntDisplayDelegate(ONHCMODE);
                __context__.SourceCodeLine = 408;
                G_DEVICE.LockDisplay = new IntDisplayDelegate(ONLOCKUPDATE);
                __context__.SourceCodeLine = 409;
                G_DEVICE.FrostProtectTempDisplay = new IntDisplayDelegate(ONFROSTTEMPERATURE);
                __context__.SourceCodeLine = 410;
                G_DEVICE.OfflineDisplay = new IntDisplayDelegate(ONOFFLINEDISPLAY);
                __context__.SourceCodeLine = 411;
                G_DEVICE.HeatingDisplay = new IntDisplayDelegate(ONISHEATINGDISPLAY);
                __context__.SourceCodeLine = 412;
                G_DEVICE.CoolingDisplay = new IntDisplayDelegate(ONISCOOLINGDISPLAY);
                __context__.SourceCodeLine = 413;
                G_DEVICE.HolidayDisplay = new IntDisplayDelegate(ONINHOLIDAYDISPLAY);
                __context__.SourceCodeLine = 414;
                G_DEVICE.ThermostatDisplay = new IntDisplayDelegate(ONISTHERMOSTATDISPLAY);
                __context__.SourceCodeLine = 415;
                G_DEVICE.TimeclockDisplay = new IntDisplayDelegate(ONISTIMECLOCKDISPLAY);
                __context__.SourceCodeLine = 416;
                G_DEVICE.DeviceTypeDisplay = new StringDisplayDelegate(ONDEVICETYPEDISPLAY);
                __context__.SourceCodeLine = 417;
                G_DEVICE.FrostProtectModeDisplay = new IntDisplayDelegate(ONFROSTPROTECTMODE);
                __context__.SourceCodeLine = 418;
                G_DEVICE.SwitchDifferentialDisplay = new IntDisplayDelegate(ONSWITCHINGDIFFERENTIALDISPLAY);
                __context__.SourceCodeLine = 419;
                // SetTempDisplay and SetCoolDisplay carry the setpoints back, closing the loop
                // with the SETPOINTTEMPERATURE# and SETCOOLTEMPERATURE# change handlers.
                G_DEVICE.SetTempDisplay = new IntDisplayDelegate(ONSETTEMPERATUREDISPLAY);
                __context__.SourceCodeLine = 420;
                G_DEVICE.SetCoolDisplay = new IntDisplayDelegate(ONCOOLTEMPERATURE);
                __context__.SourceCodeLine = 421;
                G_DEVICE.FanSpeedDisplay = new IntDisplayDelegate(ONFANSPEED);
                __context__.SourceCodeLine = 422;
                G_DEVICE.FormatDisplay = new StringDisplayDelegate(ONPROGRAMMODE);
                __context__.SourceCodeLine = 423;
                G_DEVICE.IsRegisteredDisplay = new IntDisplayDelegate(ONISREGISTERED);
                __context__.SourceCodeLine = 424;
                G_DEVICE.IsTimeClockOnDisplay = new IntDisplayDelegate(ONISTIMECLOCKONDISPLAY);
                __context__.SourceCodeLine = 425;
                G_DEVICE.PreheatDisplay = new IntDisplayDelegate(ONPREHEATTIME);
                __context__.SourceCodeLine = 427;
                // The parameters are converted with ToString and passed as zone name, PIN, hub ID.
                // This is the only place they are read, so changing them later has no effect on
                // the device in this class.
                G_DEVICE.Initialise(ZONENAME.ToString(), PIN.ToString(), HUBID.ToString());
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
        }

        /// <summary>
        /// Builds every signal object and registers each in its framework list under its index
        /// constant. Only after all of them exist does it attach handlers. Of the 30 inputs, 25 get
        /// a handler: the boost and hold value inputs do not, and are read on demand.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // The NVRAM structure is created first and is assigned to NVRAM only at the end, after
            // its attribute list has been populated.
            _SplusNVRAM = new SplusNVRAM(this);

            // Each signal is constructed with its index constant and then added to the list under
            // the same key, so the constant is what links this object to its framework slot.
            CONNECTTOHUB = new Crestron.Logos.SplusObjects.DigitalInput(CONNECTTOHUB__DigitalInput__, this);
            m_DigitalInputList.Add(CONNECTTOHUB__DigitalInput__, CONNECTTOHUB);

            LOCK = new Crestron.Logos.SplusObjects.DigitalInput(LOCK__DigitalInput__, this);
            m_DigitalInputList.Add(LOCK__DigitalInput__, LOCK);

            UNLOCK = new Crestron.Logos.SplusObjects.DigitalInput(UNLOCK__DigitalInput__, this);
            m_DigitalInputList.Add(UNLOCK__DigitalInput__, UNLOCK);

            CANCELHOLD = new Crestron.Logos.SplusObjects.DigitalInput(CANCELHOLD__DigitalInput__, this);
            m_DigitalInputList.Add(CANCELHOLD__DigitalInput__, CANCELHOLD);

            CANCELBOOST = new Crestron.Logos.SplusObjects.DigitalInput(CANCELBOOST__DigitalInput__, this);
            m_DigitalInputList.Add(CANCELBOOST__DigitalInput__, CANCELBOOST);

            BOOSTON = new Crestron.Logos.SplusObjects.DigitalInput(BOOSTON__DigitalInput__, this);
            m_DigitalInputList.Add(BOOSTON__DigitalInput__, BOOSTON);

            FROSTON = new Crestron.Logos.SplusObjects.DigitalInput(FROSTON__DigitalInput__, this);
            m_DigitalInputList.Add(FROSTON__DigitalInput__, FROSTON);

            FROSTOFF = new Crestron.Logos.SplusObjects.DigitalInput(FROSTOFF__DigitalInput__, this);
            m_DigitalInputList.Add(FROSTOFF__DigitalInput__, FROSTOFF);

            FANOFF = new Crestron.Logos.SplusObjects.DigitalInput(FANOFF__DigitalInput__, this);
            m_DigitalInputList.Add(FANOFF__DigitalInput__, FANOFF);

            HOLDON = new Crestron.Logos.SplusObjects.DigitalInput(HOLDON__DigitalInput__, this);
            m_DigitalInputList.Add(HOLDON__DigitalInput__, HOLDON);

            SETFANHIGH = new Crestron.Logos.SplusObjects.DigitalInput(SETFANHIGH__DigitalInput__, this);
            m_DigitalInputList.Add(SETFANHIGH__DigitalInput__, SETFANHIGH);

            SETFANMEDIUM = new Crestron.Logos.SplusObjects.DigitalInput(SETFANMEDIUM__DigitalInput__, this);
            m_DigitalInputList.Add(SETFANMEDIUM__DigitalInput__, SETFANMEDIUM);

            SETFANLOW = new Crestron.Logos.SplusObjects.DigitalInput(SETFANLOW__DigitalInput__, this);
            m_DigitalInputList.Add(SETFANLOW__DigitalInput__, SETFANLOW);

            SETFANAUTO = new Crestron.Logos.SplusObjects.DigitalInput(SETFANAUTO__DigitalInput__, this);
            m_DigitalInputList.Add(SETFANAUTO__DigitalInput__, SETFANAUTO);

            SETCOOLINGMODE = new Crestron.Logos.SplusObjects.DigitalInput(SETCOOLINGMODE__DigitalInput__, this);
            m_DigitalInputList.Add(SETCOOLINGMODE__DigitalInput__, SETCOOLINGMODE);

            SETHEATINGMODE = new Crestron.Logos.SplusObjects.DigitalInput(SETHEATINGMODE__DigitalInput__, this);
            m_DigitalInputList.Add(SETHEATINGMODE__DigitalInput__, SETHEATINGMODE);

            SETAUTOMODE = new Crestron.Logos.SplusObjects.DigitalInput(SETAUTOMODE__DigitalInput__, this);
            m_DigitalInputList.Add(SETAUTOMODE__DigitalInput__, SETAUTOMODE);

            SETVENTMODE = new Crestron.Logos.SplusObjects.DigitalInput(SETVENTMODE__DigitalInput__, this);
            m_DigitalInputList.Add(SETVENTMODE__DigitalInput__, SETVENTMODE);

            // Digital outputs use their own numbering from 0 to 11, separate from the digital
            // inputs.
            ISREGISTERED_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISREGISTERED_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISREGISTERED_FB__DigitalOutput__, ISREGISTERED_FB);

            AWAYMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput(AWAYMODE_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(AWAYMODE_FB__DigitalOutput__, AWAYMODE_FB);

            COOLMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput(COOLMODE_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(COOLMODE_FB__DigitalOutput__, COOLMODE_FB);

            LOCKED_FB = new Crestron.Logos.SplusObjects.DigitalOutput(LOCKED_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(LOCKED_FB__DigitalOutput__, LOCKED_FB);

            OFFLINE_FB = new Crestron.Logos.SplusObjects.DigitalOutput(OFFLINE_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(OFFLINE_FB__DigitalOutput__, OFFLINE_FB);

            FROSTPROTECTMODE_FB = new Crestron.Logos.SplusObjects.DigitalOutput(FROSTPROTECTMODE_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(FROSTPROTECTMODE_FB__DigitalOutput__, FROSTPROTECTMODE_FB);

            ISHEATING_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISHEATING_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISHEATING_FB__DigitalOutput__, ISHEATING_FB);

            ISCOOLING_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISCOOLING_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISCOOLING_FB__DigitalOutput__, ISCOOLING_FB);

            ISONHOLIDAY_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISONHOLIDAY_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISONHOLIDAY_FB__DigitalOutput__, ISONHOLIDAY_FB);

            ISTHERMOSTAT_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISTHERMOSTAT_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISTHERMOSTAT_FB__DigitalOutput__, ISTHERMOSTAT_FB);

            ISTIMECLOCK_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISTIMECLOCK_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISTIMECLOCK_FB__DigitalOutput__, ISTIMECLOCK_FB);

            ISTIMECLOCKON_FB = new Crestron.Logos.SplusObjects.DigitalOutput(ISTIMECLOCKON_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISTIMECLOCKON_FB__DigitalOutput__, ISTIMECLOCKON_FB);

            // Analog inputs are numbered 0 to 11 in their own sequence, independent of the digital
            // input numbers.
            SETDIFFERENTIAL__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETDIFFERENTIAL__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETDIFFERENTIAL__POUND____AnalogSerialInput__, SETDIFFERENTIAL__POUND__);

            SETMAXPREHEATTIME__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETMAXPREHEATTIME__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETMAXPREHEATTIME__POUND____AnalogSerialInput__, SETMAXPREHEATTIME__POUND__);

            SETFROSTTEMPERATURE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETFROSTTEMPERATURE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETFROSTTEMPERATURE__POUND____AnalogSerialInput__, SETFROSTTEMPERATURE__POUND__);

            SETTIMERHOLDON__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETTIMERHOLDON__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETTIMERHOLDON__POUND____AnalogSerialInput__, SETTIMERHOLDON__POUND__);

            SETTIMERHOLDOFF__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETTIMERHOLDOFF__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETTIMERHOLDOFF__POUND____AnalogSerialInput__, SETTIMERHOLDOFF__POUND__);

            SETPOINTTEMPERATURE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETPOINTTEMPERATURE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETPOINTTEMPERATURE__POUND____AnalogSerialInput__, SETPOINTTEMPERATURE__POUND__);

            SETCOOLTEMPERATURE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETCOOLTEMPERATURE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETCOOLTEMPERATURE__POUND____AnalogSerialInput__, SETCOOLTEMPERATURE__POUND__);

            // The five inputs from here to SETHOLDMINUTE# are registered like the rest but never
            // get a change handler below.
            SETBOOSTHOUR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETBOOSTHOUR__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETBOOSTHOUR__POUND____AnalogSerialInput__, SETBOOSTHOUR__POUND__);

            SETBOOSTMINUTE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETBOOSTMINUTE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETBOOSTMINUTE__POUND____AnalogSerialInput__, SETBOOSTMINUTE__POUND__);

            SETHOLDTEMPERATURE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETHOLDTEMPERATURE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETHOLDTEMPERATURE__POUND____AnalogSerialInput__, SETHOLDTEMPERATURE__POUND__);

            SETHOLDHOUR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETHOLDHOUR__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETHOLDHOUR__POUND____AnalogSerialInput__, SETHOLDHOUR__POUND__);

            SETHOLDMINUTE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput(SETHOLDMINUTE__POUND____AnalogSerialInput__, this);
            m_AnalogInputList.Add(SETHOLDMINUTE__POUND____AnalogSerialInput__, SETHOLDMINUTE__POUND__);

            // Analog outputs take indices 0 to 12. Because both use the AnalogSerialOutput
            // constants, the string outputs continue the same sequence at 13 to 15.
            SETTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(SETTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(SETTEMPERATURE_FB__POUND____AnalogSerialOutput__, SETTEMPERATURE_FB__POUND__);

            ACTUALTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(ACTUALTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(ACTUALTEMPERATURE_FB__POUND____AnalogSerialOutput__, ACTUALTEMPERATURE_FB__POUND__);

            AVERAGETEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(AVERAGETEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(AVERAGETEMPERATURE_FB__POUND____AnalogSerialOutput__, AVERAGETEMPERATURE_FB__POUND__);

            HOLDTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(HOLDTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(HOLDTEMPERATURE_FB__POUND____AnalogSerialOutput__, HOLDTEMPERATURE_FB__POUND__);

            SWITCHINGDIFFERENTIAL_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(SWITCHINGDIFFERENTIAL_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(SWITCHINGDIFFERENTIAL_FB__POUND____AnalogSerialOutput__, SWITCHINGDIFFERENTIAL_FB__POUND__);

            FLOORTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(FLOORTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(FLOORTEMPERATURE_FB__POUND____AnalogSerialOutput__, FLOORTEMPERATURE_FB__POUND__);

            COOLTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(COOLTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(COOLTEMPERATURE_FB__POUND____AnalogSerialOutput__, COOLTEMPERATURE_FB__POUND__);

            FROSTPROTECTTEMPERATURE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(FROSTPROTECTTEMPERATURE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(FROSTPROTECTTEMPERATURE_FB__POUND____AnalogSerialOutput__, FROSTPROTECTTEMPERATURE_FB__POUND__);

            HOLDHOUR_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(HOLDHOUR_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(HOLDHOUR_FB__POUND____AnalogSerialOutput__, HOLDHOUR_FB__POUND__);

            HOLDMINUTE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(HOLDMINUTE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(HOLDMINUTE_FB__POUND____AnalogSerialOutput__, HOLDMINUTE_FB__POUND__);

            FANSPEED_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(FANSPEED_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(FANSPEED_FB__POUND____AnalogSerialOutput__, FANSPEED_FB__POUND__);

            HCMODE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(HCMODE_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(HCMODE_FB__POUND____AnalogSerialOutput__, HCMODE_FB__POUND__);

            MAXPREHEATTIME_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput(MAXPREHEATTIME_FB__POUND____AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(MAXPREHEATTIME_FB__POUND____AnalogSerialOutput__, MAXPREHEATTIME_FB__POUND__);

            // String outputs go into m_StringOutputList, but their keys continue the analog output
            // numbering. A new analog output would need an index that does not collide with 13 to
            // 15.
            DEVICETYPE_FB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput(DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__, this);
            m_StringOutputList.Add(DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__, DEVICETYPE_FB__DOLLAR__);

            PROGRAMMODE_FB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput(PROGRAMMODE_FB__DOLLAR____AnalogSerialOutput__, this);
            m_StringOutputList.Add(PROGRAMMODE_FB__DOLLAR____AnalogSerialOutput__, PROGRAMMODE_FB__DOLLAR__);

            LATESTMESSAGE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput(LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, this);
            m_StringOutputList.Add(LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, LATESTMESSAGE__DOLLAR__);

            // The parameters are keyed 10, 11 and 12 and have no handlers. FunctionMain reads them
            // once.
            ZONENAME = new StringParameter(ZONENAME__Parameter__, this);
            m_ParameterList.Add(ZONENAME__Parameter__, ZONENAME);

            PIN = new StringParameter(PIN__Parameter__, this);
            m_ParameterList.Add(PIN__Parameter__, PIN);

            HUBID = new StringParameter(HUBID__Parameter__, this);
            m_ParameterList.Add(HUBID__Parameter__, HUBID);

            // Digital inputs are attached to OnDigitalPush only, so their handlers run on the
            // rising edge and nothing happens on release.
            CONNECTTOHUB.OnDigitalPush.Add(new InputChangeHandlerWrapper(CONNECTTOHUB_OnPush_0, false));
            LOCK.OnDigitalPush.Add(new InputChangeHandlerWrapper(LOCK_OnPush_1, false));
            UNLOCK.OnDigitalPush.Add(new InputChangeHandlerWrapper(UNLOCK_OnPush_2, false));
            CANCELHOLD.OnDigitalPush.Add(new InputChangeHandlerWrapper(CANCELHOLD_OnPush_3, false));
            CANCELBOOST.OnDigitalPush.Add(new InputChangeHandlerWrapper(CANCELBOOST_OnPush_4, false));
            FROSTON.OnDigitalPush.Add(new InputChangeHandlerWrapper(FROSTON_OnPush_5, false));
            FROSTOFF.OnDigitalPush.Add(new InputChangeHandlerWrapper(FROSTOFF_OnPush_6, false));
            FANOFF.OnDigitalPush.Add(new InputChangeHandlerWrapper(FANOFF_OnPush_7, false));
            SETFANHIGH.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETFANHIGH_OnPush_8, false));
            SETFANMEDIUM.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETFANMEDIUM_OnPush_9, false));
            SETFANLOW.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETFANLOW_OnPush_10, false));
            SETFANAUTO.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETFANAUTO_OnPush_11, false));
            // The handler suffix numbers follow this registration order, not the index constants:
            // BOOSTON_OnPush_12 belongs to index 5 and HOLDON_OnPush_13 to index 9.
            BOOSTON.OnDigitalPush.Add(new InputChangeHandlerWrapper(BOOSTON_OnPush_12, false));
            HOLDON.OnDigitalPush.Add(new InputChangeHandlerWrapper(HOLDON_OnPush_13, false));
            SETCOOLINGMODE.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETCOOLINGMODE_OnPush_14, false));
            SETHEATINGMODE.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETHEATINGMODE_OnPush_15, false));
            SETAUTOMODE.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETAUTOMODE_OnPush_16, false));
            SETVENTMODE.OnDigitalPush.Add(new InputChangeHandlerWrapper(SETVENTMODE_OnPush_17, false));
            // Only seven analog inputs are attached to OnAnalogChange. The boost hour and minute
            // and the three hold inputs are absent and are read only by the BOOSTON and HOLDON
            // handlers.
            SETDIFFERENTIAL__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETDIFFERENTIAL__POUND___OnChange_18, false));
            SETPOINTTEMPERATURE__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETPOINTTEMPERATURE__POUND___OnChange_19, false));
            SETCOOLTEMPERATURE__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETCOOLTEMPERATURE__POUND___OnChange_20, false));
            SETFROSTTEMPERATURE__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETFROSTTEMPERATURE__POUND___OnChange_21, false));
            SETMAXPREHEATTIME__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETMAXPREHEATTIME__POUND___OnChange_22, false));
            SETTIMERHOLDON__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETTIMERHOLDON__POUND___OnChange_23, false));
            SETTIMERHOLDOFF__POUND__.OnAnalogChange.Add(new InputChangeHandlerWrapper(SETTIMERHOLDOFF__POUND___OnChange_24, false));

            _SplusNVRAM.PopulateCustomAttributeList(true);

            NVRAM = _SplusNVRAM;
        }

        /// <summary>
        /// Creates the device object that FunctionMain and every handler use. Each module instance
        /// gets its own HeatmiserStat.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            G_DEVICE = new HeatmiserStat();
        }

        /// <summary>
        /// Passes the instance name, reference ID and encoding straight to SplusObject. All other
        /// setup happens in the two initialise methods and FunctionMain.
        /// </summary>
        public UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) : base(InstanceName, ReferenceID, nEncodingType) { }

        /// <summary>
        /// Digital input indices 0 to 17. Each value is used as a key in m_DigitalInputList, so it
        /// must stay unique within that list.
        /// </summary>
        const uint CONNECTTOHUB__DigitalInput__ = 0;
        const uint LOCK__DigitalInput__ = 1;
        const uint UNLOCK__DigitalInput__ = 2;
        const uint CANCELHOLD__DigitalInput__ = 3;
        const uint CANCELBOOST__DigitalInput__ = 4;
        const uint BOOSTON__DigitalInput__ = 5;
        const uint FROSTON__DigitalInput__ = 6;
        const uint FROSTOFF__DigitalInput__ = 7;
        const uint FANOFF__DigitalInput__ = 8;
        const uint HOLDON__DigitalInput__ = 9;
        const uint SETFANHIGH__DigitalInput__ = 10;
        const uint SETFANMEDIUM__DigitalInput__ = 11;
        const uint SETFANLOW__DigitalInput__ = 12;
        const uint SETFANAUTO__DigitalInput__ = 13;
        const uint SETCOOLINGMODE__DigitalInput__ = 14;
        const uint SETHEATINGMODE__DigitalInput__ = 15;
        const uint SETAUTOMODE__DigitalInput__ = 16;
        const uint SETVENTMODE__DigitalInput__ = 17;
        /// <summary>
        /// Analog input indices 0 to 11, keys for m_AnalogInputList.
        /// </summary>
        const uint SETDIFFERENTIAL__POUND____AnalogSerialInput__ = 0;
        const uint SETMAXPREHEATTIME__POUND____AnalogSerialInput__ = 1;
        const uint SETFROSTTEMPERATURE__POUND____AnalogSerialInput__ = 2;
        const uint SETTIMERHOLDON__POUND____AnalogSerialInput__ = 3;
        const uint SETTIMERHOLDOFF__POUND____AnalogSerialInput__ = 4;
        const uint SETPOINTTEMPERATURE__POUND____AnalogSerialInput__ = 5;
        const uint SETCOOLTEMPERATURE__POUND____AnalogSerialInput__ = 6;
        const uint SETBOOSTHOUR__POUND____AnalogSerialInput__ = 7;
        const uint SETBOOSTMINUTE__POUND____AnalogSerialInput__ = 8;
        const uint SETHOLDTEMPERATURE__POUND____AnalogSerialInput__ = 9;
        const uint SETHOLDHOUR__POUND____AnalogSerialInput__ = 10;
        const uint SETHOLDMINUTE__POUND____AnalogSerialInput__ = 11;
        /// <summary>
        /// Digital output indices 0 to 11, keys for m_DigitalOutputList.
        /// </summary>
        const uint ISREGISTERED_FB__DigitalOutput__ = 0;
        const uint AWAYMODE_FB__DigitalOutput__ = 1;
        const uint COOLMODE_FB__DigitalOutput__ = 2;
        const uint LOCKED_FB__DigitalOutput__ = 3;
        const uint OFFLINE_FB__DigitalOutput__ = 4;
        const uint FROSTPROTECTMODE_FB__DigitalOutput__ = 5;
        const uint ISHEATING_FB__DigitalOutput__ = 6;
        const uint ISCOOLING_FB__DigitalOutput__ = 7;
        const uint ISONHOLIDAY_FB__DigitalOutput__ = 8;
        const uint ISTHERMOSTAT_FB__DigitalOutput__ = 9;
        const uint ISTIMECLOCK_FB__DigitalOutput__ = 10;
        const uint ISTIMECLOCKON_FB__DigitalOutput__ = 11;
        /// <summary>
        /// Analog output indices 0 to 12, keys for m_AnalogOutputList.
        /// </summary>
        const uint SETTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 0;
        const uint ACTUALTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 1;
        const uint AVERAGETEMPERATURE_FB__POUND____AnalogSerialOutput__ = 2;
        const uint HOLDTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 3;
        const uint SWITCHINGDIFFERENTIAL_FB__POUND____AnalogSerialOutput__ = 4;
        const uint FLOORTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 5;
        const uint COOLTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 6;
        const uint FROSTPROTECTTEMPERATURE_FB__POUND____AnalogSerialOutput__ = 7;
        const uint HOLDHOUR_FB__POUND____AnalogSerialOutput__ = 8;
        const uint HOLDMINUTE_FB__POUND____AnalogSerialOutput__ = 9;
        const uint FANSPEED_FB__POUND____AnalogSerialOutput__ = 10;
        const uint HCMODE_FB__POUND____AnalogSerialOutput__ = 11;
        const uint MAXPREHEATTIME_FB__POUND____AnalogSerialOutput__ = 12;
        /// <summary>
        /// String outputs continue the analog output numbering at 13, 14 and 15.
        /// </summary>
        const uint DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__ = 13;
        const uint PROGRAMMODE_FB__DOLLAR____AnalogSerialOutput__ = 14;
        const uint LATESTMESSAGE__DOLLAR____AnalogSerialOutput__ = 15;
        /// <summary>
        /// Parameter indices start at 10, not 0.
        /// </summary>
        const uint ZONENAME__Parameter__ = 10;
        const uint PIN__Parameter__ = 11;
        const uint HUBID__Parameter__ = 12;

        /// <summary>
        /// Returns 1 for a null reference and 0 for anything else, giving an int in place of a
        /// bool.
        /// </summary>
        public int IsNull(object obj)
        {
            return (obj == null) ? 1 : 0;
        }

        /// <summary>
        /// An NVRAM structure that declares no fields, so none of this module's state is held in
        /// it.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__) { }
        }

        /// <summary>
        /// Set in LogosSplusInitialize and also assigned there to the inherited NVRAM member.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;

        /// <summary>
        /// Wraps CEvent so that each bool result comes back as 1 for true and 0 for false. Close
        /// passes straight through.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Example: a Wait(500) that is signalled in time returns 1, and one that times out
            /// returns 0.
            /// </summary>
            public int Wait(int timeOutInMs) { return base.Wait(timeOutInMs) ? 1 : 0; }
        }

        /// <summary>
        /// Applies the same 1-or-0 conversion to CMutex. ReleaseMutex and Close return nothing.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() { }
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            /// <summary>
            /// WaitForMutex returns 1 when the base call returns true and 0 otherwise.
            /// </summary>
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
    }
}
