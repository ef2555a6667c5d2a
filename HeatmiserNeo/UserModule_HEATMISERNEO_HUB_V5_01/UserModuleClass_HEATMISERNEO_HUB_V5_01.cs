/*
 * Connects a control-system module's signals to one HeatmiserHub object. A rising edge on a
 * digital input calls a hub command, using the analog inputs as arguments where a command needs
 * them. The hub reports its state back through delegate properties that FunctionMain points at
 * this class's ON methods, and those methods drive the digital, analog and serial outputs. The hub
 * is created in LogosSimplSharpInitialize, then wired and started in FunctionMain with the
 * module's string and number parameters. Commands never write feedback outputs themselves, so an
 * output changes only when the hub calls back.
 */
using System;
using Crestron.SimplSharp;
using Zenvatix.SimplSharp.HeatmiserNeo;
using Crestron.Logos.SplusObjects;
namespace UserModule_HEATMISERNEO_HUB_V5_01
{
    /// <summary>
    /// Holds the module's signals and its single hub instance. It relays push events one way and
    /// hub callbacks the other, and keeps no hub state of its own beyond what the outputs last
    /// received.
    /// </summary>
    public class UserModuleClass_HEATMISERNEO_HUB_V5_01 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Momentary command inputs. LogosSplusInitialize attaches a push handler to each, so every
        /// action fires on the rising edge only, and holding the input high does not repeat it.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput INITIALISEHUB;
        Crestron.Logos.SplusObjects.DigitalInput QUERYDATA;
        Crestron.Logos.SplusObjects.DigitalInput AWAYON;
        Crestron.Logos.SplusObjects.DigitalInput AWAYOFF;
        Crestron.Logos.SplusObjects.DigitalInput SETCELCIUS;
        Crestron.Logos.SplusObjects.DigitalInput SETFAHRENHEIT;
        Crestron.Logos.SplusObjects.DigitalInput CANCELHOLIDAY;
        Crestron.Logos.SplusObjects.DigitalInput STARTHOLIDAY;
        Crestron.Logos.SplusObjects.DigitalInput STARTHOLIDAYFORDAYS;
        /// <summary>
        /// Day count read by the STARTHOLIDAYFORDAYS handler. It is sampled at push time, so it
        /// must be set before that input is pulsed.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYFORDAYS__POUND__;
        /// <summary>
        /// These ten start and end date/time fields are read only when STARTHOLIDAY is pushed. Each
        /// value is passed to the hub as it stands, and nothing in this class range-checks it.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYSTARTDAY__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYSTARTMONTH__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYSTARTYEAR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYSTARTHOUR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYSTARTMINUTE__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYENDDAY__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYENDMONTH__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYENDYEAR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYENDHOUR__POUND__;
        Crestron.Logos.SplusObjects.AnalogInput HOLIDAYENDMINUTE__POUND__;
        /// <summary>
        /// Status flags written only by the ON callbacks, each copying the ushort the hub supplies.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput ISINITIALISED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISLICENCED_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ISINTRIAL_FB;
        Crestron.Logos.SplusObjects.DigitalOutput APICONNECTION_FB;
        Crestron.Logos.SplusObjects.DigitalOutput AWAY_FB;
        Crestron.Logos.SplusObjects.DigitalOutput HOLIDAY_FB;
        /// <summary>
        /// The holiday end date broken into numeric fields. Each is set by its own hub callback
        /// (ONDAY, ONMONTH, ONYEAR, ONHOUR, ONMINUTE), so the five can update at different moments.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput HOLIDAYENDDAY_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLIDAYENDMONTH_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLIDAYENDYEAR_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLIDAYENDHOUR_FB__POUND__;
        Crestron.Logos.SplusObjects.AnalogOutput HOLIDAYENDMINUTE_FB__POUND__;
        /// <summary>
        /// Text feedback. Each output is filled from a SimplSharpString passed by a hub callback.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput HOLIDAYEND__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput TEMPERATUREFORMAT__DOLLAR__;
        Crestron.Logos.SplusObjects.StringOutput LATESTMESSAGE__DOLLAR__;
        /// <summary>
        /// Configuration values read once, in FunctionMain, and handed to HeatmiserHub.Initialise.
        /// A change takes effect only through that call.
        /// </summary>
        StringParameter IPADDRESS;
        StringParameter OPTIONALOFFLINEKEY;
        StringParameter APIKEY;
        StringParameter HUBID;
        UShortParameter POLLFREQUENCY;
        /// <summary>
        /// The one hub object. Every push handler and FunctionMain dereference it, so they rely on
        /// LogosSimplSharpInitialize having created it first.
        /// </summary>
        HeatmiserHub G_DEVICE;
        /// <summary>
        /// Static, so one instance is shared by every instance of this module class in the program.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of a
        /// bool.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Returns 1 if the event was signalled within timeOutInMs, otherwise 0.
            /// </summary>
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs) ? 1 : 0; }
        }
        /// <summary>
        /// Wraps CMutex the same way, turning the bool result of WaitForMutex into 1 or 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex()
            { 
                return base.WaitForMutex() ? 1 : 0; 
            }
        }
        /// <summary>
        /// Gives a 1/0 result rather than a bool. For example, IsNull(null) returns 1 and
        /// IsNull(G_DEVICE) returns 0 once the hub exists.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
        /// <summary>
        /// Non-volatile storage structure. It declares no fields, so the module keeps nothing in
        /// NVRAM.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) { }
        }
        
        /// <summary>
        /// Asks the hub to initialise. The result is not read here; ISINITIALISED_FB changes only
        /// when the hub calls ONINITIALISED.
        /// </summary>
        private object INITIALISEHUB_OnPush_0( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Starts the framework's execution context for this event. The matching
                // ObjectFinallyHandler in the finally block closes it even when the hub call
                // throws.
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 145;
                G_DEVICE.InitialiseHub ( ) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Asks the hub to fetch fresh data. Whatever comes back reaches the outputs only through
        /// the delegates set in FunctionMain.
        /// </summary>
        private object QUERYDATA_OnPush_1( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 150;
                G_DEVICE.QueryData ( ) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// AWAYON and AWAYOFF share AwayMode, passing 1 or 0. AWAY_FB is not set here; it follows
        /// the hub's ONHUBAWAY callback, so it reflects what the hub reports rather than the button
        /// pressed.
        /// </summary>
        private object AWAYON_OnPush_2( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 155;
                G_DEVICE.AwayMode ( 1) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        private object AWAYOFF_OnPush_3( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 160;
                G_DEVICE.AwayMode ( 0) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends a fixed-window holiday built from the ten analog inputs as they stand at push
        /// time.
        /// </summary>
        private object STARTHOLIDAY_OnPush_4( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 165;
                // Arguments run start day, month, year, hour and minute, then end day, month,
                // year, hour and minute, in that order, so swapping any two inputs changes the
                // request. Each value is already a ushort and passes through unchanged.
                G_DEVICE.StartHoliday ( (ushort)( HOLIDAYSTARTDAY__POUND__.UshortValue ), (ushort)( HOLIDAYSTARTMONTH__POUND__.UshortValue ), (ushort)( HOLIDAYSTARTYEAR__POUND__.UshortValue ), (ushort)( HOLIDAYSTARTHOUR__POUND__.UshortValue ), (ushort)( HOLIDAYSTARTMINUTE__POUND__.UshortValue ), (ushort)( HOLIDAYENDDAY__POUND__.UshortValue ), (ushort)( HOLIDAYENDMONTH__POUND__.UshortValue ), (ushort)( HOLIDAYENDYEAR__POUND__.UshortValue ), (ushort)( HOLIDAYENDHOUR__POUND__.UshortValue ), (ushort)( HOLIDAYENDMINUTE__POUND__.UshortValue )) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Cancels any holiday. HOLIDAY_FB and the end-date outputs keep their values until the hub
        /// calls ONHUBHOLIDAY and the end-date callbacks.
        /// </summary>
        private object CANCELHOLIDAY_OnPush_5( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 170;
                G_DEVICE.CancelHoliday ( ) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// SETCELCIUS and SETFAHRENHEIT each call a separate hub method. The text shown on
        /// TEMPERATUREFORMAT$ comes only from the hub's ONTEMPERATUREFORMAT callback.
        /// </summary>
        private object SETCELCIUS_OnPush_6( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 175;
                G_DEVICE.SetCelcius ( ) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        private object SETFAHRENHEIT_OnPush_7( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 180;
                G_DEVICE.SetFahrenheit ( ) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Starts a holiday of a set length measured from the hub's side. If HOLIDAYFORDAYS holds 7
        /// when this input is pushed, the hub receives StartHolidayForDays(7).
        /// </summary>
        private object STARTHOLIDAYFORDAYS_OnPush_8( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
                __context__.SourceCodeLine = 185;
                // Reads the analog value through IntValue, because StartHolidayForDays takes an
                // int.
                G_DEVICE.StartHolidayForDays ( (int)( HOLIDAYFORDAYS__POUND__.IntValue )) ; 
                
            }
            catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
    /// <summary>
    /// Hub callback, wired in FunctionMain, that copies the initialised status straight onto
    /// ISINITIALISED_FB.
    /// </summary>
    public void ONINITIALISED ( ushort INITIALISEDSTATUS )
    { 
        try
        {
            // Callbacks use the delegate-thread start code rather than the signal-event form,
            // because the hub calls them with no SignalEventArgs. They have no catch block, so an
            // exception here reaches the hub code that made the call.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 190;
            ISINITIALISED_FB  .Value = (ushort) ( INITIALISEDSTATUS ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Copies the licence status onto ISLICENCED_FB. A value of 0 drives the output low, and any
    /// non-zero value drives it high.
    /// </summary>
    public void ONISLICENCED ( ushort LICENCESTATUS )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 195;
            ISLICENCED_FB  .Value = (ushort) ( LICENCESTATUS ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Copies the trial status onto ISINTRIAL_FB in the same way as the licence flag.
    /// </summary>
    public void ONISINTRIAL ( ushort TRIALSTATUS )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 200;
            ISINTRIAL_FB  .Value = (ushort) ( TRIALSTATUS ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Copies the API connection status onto APICONNECTION_FB.
    /// </summary>
    public void ONAPICONNECTION ( ushort APISTATUS )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 205;
            APICONNECTION_FB  .Value = (ushort) ( APISTATUS ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Hub callback carrying both the holiday flag and the end date as text.
    /// </summary>
    public void ONHUBHOLIDAY ( ushort HOLIDAY , SimplSharpString ENDDATE )
    { 
        CrestronString HOLIDAYENDDATE;
        // Local ASCII buffer with a capacity of 200. It is replaced on the next assignment by the
        // converted ENDDATE text.
        HOLIDAYENDDATE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 200, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 211;
            HOLIDAYENDDATE  = (CrestronString)( ENDDATE  .ToString() ) ; 
            __context__.SourceCodeLine = 212;
            // The string output is updated before HOLIDAY_FB. As a result, any logic that reacts
            // to HOLIDAY_FB changing already finds the new end-date text on HOLIDAYEND$.
            HOLIDAYEND__DOLLAR__  .UpdateValue ( HOLIDAYENDDATE  ) ; 
            __context__.SourceCodeLine = 213;
            HOLIDAY_FB  .Value = (ushort) ( HOLIDAY ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Copies the away status reported by the hub onto AWAY_FB. This is the only place AWAY_FB
    /// changes.
    /// </summary>
    public void ONHUBAWAY ( ushort AWAYSTATUS )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 218;
            AWAY_FB  .Value = (ushort) ( AWAYSTATUS ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Passes the hub's temperature-format text to TEMPERATUREFORMAT$ through a local ASCII buffer
    /// declared with a capacity of 20.
    /// </summary>
    public void ONTEMPERATUREFORMAT ( SimplSharpString FORMAT )
    { 
        CrestronString TEMPFORMAT;
        TEMPFORMAT  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 20, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 224;
            TEMPFORMAT  = (CrestronString)( FORMAT  .ToString() ) ; 
            __context__.SourceCodeLine = 225;
            TEMPERATUREFORMAT__DOLLAR__  .UpdateValue ( TEMPFORMAT  ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Passes the hub's latest message text to LATESTMESSAGE$ through a local ASCII buffer declared
    /// with a capacity of 100. Each new message replaces the last, so only the most recent one
    /// stays on the output.
    /// </summary>
    public void ONMESSAGE ( SimplSharpString MESSAGE )
    { 
        CrestronString MSG;
        MSG  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 231;
            MSG  = (CrestronString)( MESSAGE  .ToString() ) ; 
            __context__.SourceCodeLine = 232;
            LATESTMESSAGE__DOLLAR__  .UpdateValue ( MSG  ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Feeds the year part of the holiday end date to its analog output. Each value goes out
    /// unchanged; for example, a YEAR of 2 appears on the output as 2.
    /// </summary>
    public void ONYEAR ( ushort YEAR )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 237;
            HOLIDAYENDYEAR_FB__POUND__.Value = (ushort) ( YEAR ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Feeds the month part of the holiday end date to its analog output.
    /// </summary>
    public void ONMONTH ( ushort ARG )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 242;
            HOLIDAYENDMONTH_FB__POUND__.Value = (ushort) ( ARG ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Feeds the day part of the holiday end date to its analog output.
    /// </summary>
    public void ONDAY ( ushort ARG )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 247;
            HOLIDAYENDDAY_FB__POUND__.Value = (ushort) ( ARG ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Feeds the hour part of the holiday end date to its analog output.
    /// </summary>
    public void ONHOUR ( ushort ARG )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 252;
            HOLIDAYENDHOUR_FB__POUND__.Value = (ushort) ( ARG ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Feeds the minute part of the holiday end date to its analog output.
    /// </summary>
    public void ONMINUTE ( ushort ARG )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            __context__.SourceCodeLine = 257;
            HOLIDAYENDMINUTE_FB__POUND__.Value = (ushort) ( ARG ) ; 
            
        }
            
        finally { ObjectFinallyHandler( ); }
    }
    
    /// <summary>
    /// Startup routine. It points every hub callback at this object's ON methods, then starts the
    /// hub with the module parameters.
    /// </summary>
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 268;
            // All thirteen delegates are assigned before Initialise is called. Any callback the
            // hub raises from Initialise onward therefore already has a handler and reaches an
            // output.
            G_DEVICE.HubHolidayDisplay = ONHUBHOLIDAY;
            __context__.SourceCodeLine = 269;
            G_DEVICE.HubAwayDisplay = ONHUBAWAY;
            __context__.SourceCodeLine = 270;
            G_DEVICE.TemperatureFormatDisplay = ONTEMPERATUREFORMAT;
            __context__.SourceCodeLine = 271;
            G_DEVICE.LatestMessageDisplay = ONMESSAGE;
            __context__.SourceCodeLine = 272;
            G_DEVICE.YearEndDisplay = ONYEAR;
            __context__.SourceCodeLine = 273;
            G_DEVICE.MonthEndDisplay = ONMONTH;
            __context__.SourceCodeLine = 274;
            G_DEVICE.DayEndDisplay = ONDAY;
            __context__.SourceCodeLine = 275;
            G_DEVICE.HourEndDisplay = ONHOUR;
            __context__.SourceCodeLine = 276;
            G_DEVICE.MinuteEndDisplay = ONMINUTE;
            __context__.SourceCodeLine = 277;
            G_DEVICE.InitialisedDisplay = ONINITIALISED;
            __context__.SourceCodeLine = 278;
            G_DEVICE.LicencedDisplay = ONISLICENCED;
            __context__.SourceCodeLine = 279;
            G_DEVICE.TrialDisplay = ONISINTRIAL;
            __context__.SourceCodeLine = 280;
            G_DEVICE.ApiDisplay = ONAPICONNECTION;
            __context__.SourceCodeLine = 282;
            // Parameters are passed as plain strings plus the poll frequency as a ushort. This is
            // the only place the hub receives its address, keys, hub ID and polling interval.
            G_DEVICE.Initialise ( IPADDRESS  .ToString(), OPTIONALOFFLINEKEY  .ToString(), APIKEY  .ToString(), HUBID  .ToString(), (ushort)( POLLFREQUENCY  .Value )) ; 
            
        }
        catch(Exception __exception__) {ObjectCatchHandler(__exception__);}
        finally { ObjectFinallyHandler( ); }
        return __obj__;
    }
    
    /// <summary>
    /// Builds every signal and parameter object and registers it in the framework's list for its
    /// kind, keyed by the index constants at the end of the class. It then attaches the push
    /// handlers and sets up NVRAM.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        // Each signal is constructed with its index and then added under that same index. The
        // index is what ties the object to its position on the module, so the two must match.
        INITIALISEHUB = new Crestron.Logos.SplusObjects.DigitalInput( INITIALISEHUB__DigitalInput__, this );
        m_DigitalInputList.Add( INITIALISEHUB__DigitalInput__, INITIALISEHUB );
        
        QUERYDATA = new Crestron.Logos.SplusObjects.DigitalInput( QUERYDATA__DigitalInput__, this );
        m_DigitalInputList.Add( QUERYDATA__DigitalInput__, QUERYDATA );
        
        AWAYON = new Crestron.Logos.SplusObjects.DigitalInput( AWAYON__DigitalInput__, this );
        m_DigitalInputList.Add( AWAYON__DigitalInput__, AWAYON );
        
        AWAYOFF = new Crestron.Logos.SplusObjects.DigitalInput( AWAYOFF__DigitalInput__, this );
        m_DigitalInputList.Add( AWAYOFF__DigitalInput__, AWAYOFF );
        
        SETCELCIUS = new Crestron.Logos.SplusObjects.DigitalInput( SETCELCIUS__DigitalInput__, this );
        m_DigitalInputList.Add( SETCELCIUS__DigitalInput__, SETCELCIUS );
        
        SETFAHRENHEIT = new Crestron.Logos.SplusObjects.DigitalInput( SETFAHRENHEIT__DigitalInput__, this );
        m_DigitalInputList.Add( SETFAHRENHEIT__DigitalInput__, SETFAHRENHEIT );
        
        CANCELHOLIDAY = new Crestron.Logos.SplusObjects.DigitalInput( CANCELHOLIDAY__DigitalInput__, this );
        m_DigitalInputList.Add( CANCELHOLIDAY__DigitalInput__, CANCELHOLIDAY );
        
        STARTHOLIDAY = new Crestron.Logos.SplusObjects.DigitalInput( STARTHOLIDAY__DigitalInput__, this );
        m_DigitalInputList.Add( STARTHOLIDAY__DigitalInput__, STARTHOLIDAY );
        
        STARTHOLIDAYFORDAYS = new Crestron.Logos.SplusObjects.DigitalInput( STARTHOLIDAYFORDAYS__DigitalInput__, this );
        m_DigitalInputList.Add( STARTHOLIDAYFORDAYS__DigitalInput__, STARTHOLIDAYFORDAYS );
        
        ISINITIALISED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ISINITIALISED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ISINITIALISED_FB__DigitalOutput__, ISINITIALISED_FB );
        
        ISLICENCED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ISLICENCED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ISLICENCED_FB__DigitalOutput__, ISLICENCED_FB );
        
        ISINTRIAL_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ISINTRIAL_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ISINTRIAL_FB__DigitalOutput__, ISINTRIAL_FB );
        
        APICONNECTION_FB = new Crestron.Logos.SplusObjects.DigitalOutput( APICONNECTION_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( APICONNECTION_FB__DigitalOutput__, APICONNECTION_FB );
        
        AWAY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( AWAY_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( AWAY_FB__DigitalOutput__, AWAY_FB );
        
        HOLIDAY_FB = new Crestron.Logos.SplusObjects.DigitalOutput( HOLIDAY_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( HOLIDAY_FB__DigitalOutput__, HOLIDAY_FB );
        
        // Analog inputs are kept in their own list, so their indexes restart at 0 even though the
        // digital inputs also use 0 to 8.
        HOLIDAYFORDAYS__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYFORDAYS__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYFORDAYS__POUND____AnalogSerialInput__, HOLIDAYFORDAYS__POUND__ );
        
        HOLIDAYSTARTDAY__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYSTARTDAY__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYSTARTDAY__POUND____AnalogSerialInput__, HOLIDAYSTARTDAY__POUND__ );
        
        HOLIDAYSTARTMONTH__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYSTARTMONTH__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYSTARTMONTH__POUND____AnalogSerialInput__, HOLIDAYSTARTMONTH__POUND__ );
        
        HOLIDAYSTARTYEAR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYSTARTYEAR__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYSTARTYEAR__POUND____AnalogSerialInput__, HOLIDAYSTARTYEAR__POUND__ );
        
        HOLIDAYSTARTHOUR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYSTARTHOUR__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYSTARTHOUR__POUND____AnalogSerialInput__, HOLIDAYSTARTHOUR__POUND__ );
        
        HOLIDAYSTARTMINUTE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYSTARTMINUTE__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYSTARTMINUTE__POUND____AnalogSerialInput__, HOLIDAYSTARTMINUTE__POUND__ );
        
        HOLIDAYENDDAY__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYENDDAY__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYENDDAY__POUND____AnalogSerialInput__, HOLIDAYENDDAY__POUND__ );
        
        HOLIDAYENDMONTH__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYENDMONTH__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYENDMONTH__POUND____AnalogSerialInput__, HOLIDAYENDMONTH__POUND__ );
        
        HOLIDAYENDYEAR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYENDYEAR__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYENDYEAR__POUND____AnalogSerialInput__, HOLIDAYENDYEAR__POUND__ );
        
        HOLIDAYENDHOUR__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYENDHOUR__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYENDHOUR__POUND____AnalogSerialInput__, HOLIDAYENDHOUR__POUND__ );
        
        HOLIDAYENDMINUTE__POUND__ = new Crestron.Logos.SplusObjects.AnalogInput( HOLIDAYENDMINUTE__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOLIDAYENDMINUTE__POUND____AnalogSerialInput__, HOLIDAYENDMINUTE__POUND__ );
        
        HOLIDAYENDDAY_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( HOLIDAYENDDAY_FB__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOLIDAYENDDAY_FB__POUND____AnalogSerialOutput__, HOLIDAYENDDAY_FB__POUND__ );
        
        HOLIDAYENDMONTH_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( HOLIDAYENDMONTH_FB__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOLIDAYENDMONTH_FB__POUND____AnalogSerialOutput__, HOLIDAYENDMONTH_FB__POUND__ );
        
        HOLIDAYENDYEAR_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( HOLIDAYENDYEAR_FB__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOLIDAYENDYEAR_FB__POUND____AnalogSerialOutput__, HOLIDAYENDYEAR_FB__POUND__ );
        
        HOLIDAYENDHOUR_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( HOLIDAYENDHOUR_FB__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOLIDAYENDHOUR_FB__POUND____AnalogSerialOutput__, HOLIDAYENDHOUR_FB__POUND__ );
        
        HOLIDAYENDMINUTE_FB__POUND__ = new Crestron.Logos.SplusObjects.AnalogOutput( HOLIDAYENDMINUTE_FB__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOLIDAYENDMINUTE_FB__POUND____AnalogSerialOutput__, HOLIDAYENDMINUTE_FB__POUND__ );
        
        // String outputs share the numbering of the analog outputs: the analog outputs take 0 to 4
        // and the string outputs continue at 5 to 7. A new output of either kind must use the next
        // free number in that shared run.
        HOLIDAYEND__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( HOLIDAYEND__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( HOLIDAYEND__DOLLAR____AnalogSerialOutput__, HOLIDAYEND__DOLLAR__ );
        
        TEMPERATUREFORMAT__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TEMPERATUREFORMAT__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TEMPERATUREFORMAT__DOLLAR____AnalogSerialOutput__, TEMPERATUREFORMAT__DOLLAR__ );
        
        LATESTMESSAGE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, LATESTMESSAGE__DOLLAR__ );
        
        // Parameters are registered in their own list under indexes 10 to 14.
        POLLFREQUENCY = new Crestron.Logos.SplusObjects.UShortParameter( POLLFREQUENCY__Parameter__, this );
        m_ParameterList.Add( POLLFREQUENCY__Parameter__, POLLFREQUENCY );
        IPADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IPADDRESS__Parameter__, this );
        m_ParameterList.Add( IPADDRESS__Parameter__, IPADDRESS );
        
        OPTIONALOFFLINEKEY = new Crestron.Logos.SplusObjects.StringParameter( OPTIONALOFFLINEKEY__Parameter__, this );
        m_ParameterList.Add( OPTIONALOFFLINEKEY__Parameter__, OPTIONALOFFLINEKEY );
        APIKEY = new Crestron.Logos.SplusObjects.StringParameter( APIKEY__Parameter__, this );
        m_ParameterList.Add( APIKEY__Parameter__, APIKEY );
        HUBID = new Crestron.Logos.SplusObjects.StringParameter( HUBID__Parameter__, this );
        m_ParameterList.Add( HUBID__Parameter__, HUBID );
        
        
        // Each command input gets exactly one push handler. Inputs without a handler here, such as
        // the analog inputs, act only as values read by the handlers.
        INITIALISEHUB.OnDigitalPush.Add( new InputChangeHandlerWrapper( INITIALISEHUB_OnPush_0, false ) );
        QUERYDATA.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUERYDATA_OnPush_1, false ) );
        AWAYON.OnDigitalPush.Add( new InputChangeHandlerWrapper( AWAYON_OnPush_2, false ) );
        AWAYOFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( AWAYOFF_OnPush_3, false ) );
        STARTHOLIDAY.OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTHOLIDAY_OnPush_4, false ) );
        CANCELHOLIDAY.OnDigitalPush.Add( new InputChangeHandlerWrapper( CANCELHOLIDAY_OnPush_5, false ) );
        SETCELCIUS.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETCELCIUS_OnPush_6, false ) );
        SETFAHRENHEIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SETFAHRENHEIT_OnPush_7, false ) );
        STARTHOLIDAYFORDAYS.OnDigitalPush.Add( new InputChangeHandlerWrapper( STARTHOLIDAYFORDAYS_OnPush_8, false ) );
        // Registers the NVRAM structure's attributes and exposes it through the base class's NVRAM
        // property. Since SplusNVRAM declares no fields, nothing is stored.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
     /// <summary>
     /// Creates the hub object. It has to exist before FunctionMain assigns its delegates, and
     /// before any push handler calls into it.
     /// </summary>
     public override void LogosSimplSharpInitialize()
     {
         G_DEVICE  = new HeatmiserHub();
         
     }
     
/// <summary>
/// Passes the instance name, reference ID and string encoding to the base class and does no other
/// work. Setup happens in the Initialize overrides.
/// </summary>
public UserModuleClass_HEATMISERNEO_HUB_V5_01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
     
     /// <summary>
     /// Digital input indexes 0 to 8, in the order the inputs are registered.
     /// </summary>
     const uint INITIALISEHUB__DigitalInput__ = 0;
     const uint QUERYDATA__DigitalInput__ = 1;
     const uint AWAYON__DigitalInput__ = 2;
     const uint AWAYOFF__DigitalInput__ = 3;
     const uint SETCELCIUS__DigitalInput__ = 4;
     const uint SETFAHRENHEIT__DigitalInput__ = 5;
     const uint CANCELHOLIDAY__DigitalInput__ = 6;
     const uint STARTHOLIDAY__DigitalInput__ = 7;
     const uint STARTHOLIDAYFORDAYS__DigitalInput__ = 8;
     /// <summary>
     /// Analog input indexes 0 to 10. Index 0 is the holiday day count, followed by the start
     /// fields and then the end fields.
     /// </summary>
     const uint HOLIDAYFORDAYS__POUND____AnalogSerialInput__ = 0;
     const uint HOLIDAYSTARTDAY__POUND____AnalogSerialInput__ = 1;
     const uint HOLIDAYSTARTMONTH__POUND____AnalogSerialInput__ = 2;
     const uint HOLIDAYSTARTYEAR__POUND____AnalogSerialInput__ = 3;
     const uint HOLIDAYSTARTHOUR__POUND____AnalogSerialInput__ = 4;
     const uint HOLIDAYSTARTMINUTE__POUND____AnalogSerialInput__ = 5;
     const uint HOLIDAYENDDAY__POUND____AnalogSerialInput__ = 6;
     const uint HOLIDAYENDMONTH__POUND____AnalogSerialInput__ = 7;
     const uint HOLIDAYENDYEAR__POUND____AnalogSerialInput__ = 8;
     const uint HOLIDAYENDHOUR__POUND____AnalogSerialInput__ = 9;
     const uint HOLIDAYENDMINUTE__POUND____AnalogSerialInput__ = 10;
     /// <summary>
     /// Digital output indexes 0 to 5.
     /// </summary>
     const uint ISINITIALISED_FB__DigitalOutput__ = 0;
     const uint ISLICENCED_FB__DigitalOutput__ = 1;
     const uint ISINTRIAL_FB__DigitalOutput__ = 2;
     const uint APICONNECTION_FB__DigitalOutput__ = 3;
     const uint AWAY_FB__DigitalOutput__ = 4;
     const uint HOLIDAY_FB__DigitalOutput__ = 5;
     /// <summary>
     /// Shared analog and serial output indexes. The analog outputs use 0 to 4, the serial outputs
     /// 5 to 7, and no two outputs may reuse a number.
     /// </summary>
     const uint HOLIDAYENDDAY_FB__POUND____AnalogSerialOutput__ = 0;
     const uint HOLIDAYENDMONTH_FB__POUND____AnalogSerialOutput__ = 1;
     const uint HOLIDAYENDYEAR_FB__POUND____AnalogSerialOutput__ = 2;
     const uint HOLIDAYENDHOUR_FB__POUND____AnalogSerialOutput__ = 3;
     const uint HOLIDAYENDMINUTE_FB__POUND____AnalogSerialOutput__ = 4;
     const uint HOLIDAYEND__DOLLAR____AnalogSerialOutput__ = 5;
     const uint TEMPERATUREFORMAT__DOLLAR____AnalogSerialOutput__ = 6;
     const uint LATESTMESSAGE__DOLLAR____AnalogSerialOutput__ = 7;
     /// <summary>
     /// Parameter indexes used both to construct each parameter and to register it in
     /// m_ParameterList.
     /// </summary>
     const uint IPADDRESS__Parameter__ = 10;
     const uint OPTIONALOFFLINEKEY__Parameter__ = 11;
     const uint APIKEY__Parameter__ = 12;
     const uint HUBID__Parameter__ = 13;
     const uint POLLFREQUENCY__Parameter__ = 14;
     
     /// <summary>
     /// Set in LogosSplusInitialize. It is null until that method runs.
     /// </summary>
     SplusNVRAM _SplusNVRAM = null;
}
}
