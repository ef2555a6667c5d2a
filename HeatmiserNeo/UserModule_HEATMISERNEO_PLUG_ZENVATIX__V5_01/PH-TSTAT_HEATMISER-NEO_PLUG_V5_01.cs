/*
 * Bridges a control-system module to a HeatmiserPlug device object. Three digital inputs, when
 * pushed, call ConnectToHub, TimerOn and TimerOff on the device. The device reports back through
 * four delegates, which drive two digital outputs and two string outputs. LogosSplusInitialize
 * creates and registers the signals and push handlers, and LogosSimplSharpInitialize constructs
 * G_DEVICE. FunctionMain then attaches the callbacks and calls Initialise with the DEVICENAME and
 * HUBID parameters. The push handlers and FunctionMain all dereference G_DEVICE, so they depend on
 * LogosSimplSharpInitialize having run first.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;
using Zenvatix.SimplSharp.HeatmiserNeo;

namespace UserModule_HEATMISERNEO_PLUG_ZENVATIX__V5_01
{
    public class UserModuleClass_HEATMISERNEO_PLUG_ZENVATIX__V5_01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Each signal kind is numbered from zero in its own list: inputs 0 to 2, digital outputs 0
        /// and 1, string outputs 0 and 1. The two string parameters use 10 and 11. Changing a value
        /// changes which signal position the object is bound to when LogosSplusInitialize registers
        /// it.
        /// </summary>
        private const uint CONNECTTOHUB__DigitalInput__ = 0;
        private const uint TIMERON__DigitalInput__ = 1;
        private const uint TIMEROFF__DigitalInput__ = 2;
        private const uint ISREGISTERED_FB__DigitalOutput__ = 0;
        private const uint TIMER_FB__DigitalOutput__ = 1;
        private const uint DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__ = 0;
        private const uint LATESTMESSAGE__DOLLAR____AnalogSerialOutput__ = 1;
        private const uint DEVICENAME__Parameter__ = 10;
        private const uint HUBID__Parameter__ = 11;
        
        private Crestron.Logos.SplusObjects.DigitalInput CONNECTTOHUB;
        private Crestron.Logos.SplusObjects.DigitalInput TIMERON;
        private Crestron.Logos.SplusObjects.DigitalInput TIMEROFF;
        private Crestron.Logos.SplusObjects.DigitalOutput ISREGISTERED_FB;
        private Crestron.Logos.SplusObjects.DigitalOutput TIMER_FB;
        private Crestron.Logos.SplusObjects.StringOutput DEVICETYPE_FB__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringOutput LATESTMESSAGE__DOLLAR__;
        private Crestron.Logos.SplusObjects.StringParameter DEVICENAME;
        private Crestron.Logos.SplusObjects.StringParameter HUBID;
        /// <summary>
        /// One device object is shared by every handler and callback in the module. It is null
        /// until LogosSimplSharpInitialize assigns it.
        /// </summary>
        HeatmiserPlug G_DEVICE;
        private SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Attached through OnDigitalPush, so it runs only on the rising edge of CONNECTTOHUB, and
        /// releasing the input does nothing. Any exception from ConnectToHub is passed to
        /// ObjectCatchHandler instead of escaping, and ObjectFinallyHandler runs on every path.
        /// </summary>
        object CONNECTTOHUB_OnPush_0(Object __EventInfo__)
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 100;
                G_DEVICE . ConnectToHub ( ) ; 
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
    
    
    /// <summary>
    /// Runs on the push of TIMERON and forwards it to the device as TimerOn. Exceptions and cleanup
    /// are handled the same way as in the CONNECTTOHUB handler.
    /// </summary>
    object TIMERON_OnPush_1(Object __EventInfo__)
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 105;
            G_DEVICE . TimerOn ( ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    
    /// <summary>
    /// Runs on the push of TIMEROFF and forwards it as TimerOff, with the same catch and finally
    /// handling as the other push handlers.
    /// </summary>
    object TIMEROFF_OnPush_2(Object __EventInfo__)
    {
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            Crestron.Logos.SplusObjects.SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            
            __context__.SourceCodeLine = 110;
            G_DEVICE . TimerOff ( ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Assigned to TimerDisplay in FunctionMain, so the device calls it with its timer state. The
    /// ushort is written unchanged to TIMER_FB. There is only try/finally here, with no catch, so
    /// an exception propagates back to the device code that invoked the delegate.
    /// </summary>
    public void ONTIMERDISPLAY ( ushort ARGS ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 115;
            TIMER_FB . Value = (ushort) ( ARGS ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Assigned to IsRegisteredDisplay and copies the device's ushort straight to ISREGISTERED_FB.
    /// Like the other callbacks, it has no catch block, so errors reach the caller.
    /// </summary>
    public void ONISREGISTERED ( ushort ARGS ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 120;
            ISREGISTERED_FB . Value = (ushort) ( ARGS ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Assigned to LatestMessageDisplay. It turns the device's SimplSharpString into text, casts it
    /// to CrestronString and publishes it on LATESTMESSAGE$ with UpdateValue.
    /// </summary>
    public void ONLATESTMESSAGE ( SimplSharpString MESSAGE ) 
        { 
        CrestronString MSGA;
        MSGA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 200, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 127;
            MSGA  = (CrestronString) ( MESSAGE .ToString() ) ; 
            __context__.SourceCodeLine = 128;
            LATESTMESSAGE__DOLLAR__  .UpdateValue ( MSGA  ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// Assigned to DeviceTypeDisplay. It follows the same text-to-CrestronString path as
    /// ONLATESTMESSAGE, but publishes to DEVICETYPE_FB$, and the buffer it creates first has a
    /// capacity of 100 instead of 200.
    /// </summary>
    public void ONDEVICETYPEDISPLAY ( SimplSharpString TYPE ) 
        { 
        CrestronString MSGA;
        MSGA  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 100, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 134;
            MSGA  = (CrestronString) ( TYPE .ToString() ) ; 
            __context__.SourceCodeLine = 135;
            DEVICETYPE_FB__DOLLAR__  .UpdateValue ( MSGA  ) ; 
            
        }
        finally { ObjectFinallyHandler(); }
        }
        
    /// <summary>
    /// The four delegates are assigned before Initialise is called. As a result, any callback the
    /// device raises from inside Initialise already has a target. Reversing the order would let
    /// such early feedback reach unassigned delegates.
    /// </summary>
    public override Object FunctionMain (  Object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 145;
            G_DEVICE . TimerDisplay = ONTIMERDISPLAY; 
            __context__.SourceCodeLine = 146;
            G_DEVICE . LatestMessageDisplay = ONLATESTMESSAGE; 
            __context__.SourceCodeLine = 147;
            G_DEVICE . DeviceTypeDisplay = ONDEVICETYPEDISPLAY; 
            __context__.SourceCodeLine = 148;
            G_DEVICE . IsRegisteredDisplay = ONISREGISTERED; 
            __context__.SourceCodeLine = 150;
            // Both parameters are read as strings at this point. The device therefore receives the
            // values configured for this instance, and changing them later does not reinitialise
            // it.
            G_DEVICE . Initialise ( DEVICENAME .ToString() , HUBID .ToString() ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        
    }
    
    /// <summary>
    /// Creates every input, output and parameter object with its index constant and adds it to the
    /// list for its kind, keyed by that same index. Push handlers are attached only after all the
    /// inputs exist. The NVRAM structure is created first and assigned to NVRAM last, after its
    /// attribute list is populated.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        CONNECTTOHUB = new Crestron.Logos.SplusObjects.DigitalInput( CONNECTTOHUB__DigitalInput__, this );
        m_DigitalInputList.Add( CONNECTTOHUB__DigitalInput__, CONNECTTOHUB );
        
        TIMERON = new Crestron.Logos.SplusObjects.DigitalInput( TIMERON__DigitalInput__, this );
        m_DigitalInputList.Add( TIMERON__DigitalInput__, TIMERON );
        
        TIMEROFF = new Crestron.Logos.SplusObjects.DigitalInput( TIMEROFF__DigitalInput__, this );
        m_DigitalInputList.Add( TIMEROFF__DigitalInput__, TIMEROFF );
        
        ISREGISTERED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ISREGISTERED_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ISREGISTERED_FB__DigitalOutput__, ISREGISTERED_FB );
        
        TIMER_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TIMER_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( TIMER_FB__DigitalOutput__, TIMER_FB );
        
        DEVICETYPE_FB__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( DEVICETYPE_FB__DOLLAR____AnalogSerialOutput__, DEVICETYPE_FB__DOLLAR__ );
        
        LATESTMESSAGE__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( LATESTMESSAGE__DOLLAR____AnalogSerialOutput__, LATESTMESSAGE__DOLLAR__ );
        
        DEVICENAME = new Crestron.Logos.SplusObjects.StringParameter( DEVICENAME__Parameter__, this );
        m_ParameterList.Add( DEVICENAME__Parameter__, DEVICENAME );
        
        HUBID = new Crestron.Logos.SplusObjects.StringParameter( HUBID__Parameter__, this );
        m_ParameterList.Add( HUBID__Parameter__, HUBID );
        
        
        CONNECTTOHUB.OnDigitalPush.Add( new InputChangeHandlerWrapper( CONNECTTOHUB_OnPush_0, false ) );
        TIMERON.OnDigitalPush.Add( new InputChangeHandlerWrapper( TIMERON_OnPush_1, false ) );
        TIMEROFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( TIMEROFF_OnPush_2, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// This is the only place G_DEVICE is assigned, so it runs once for each module instance.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        G_DEVICE  = new Zenvatix.SimplSharp.HeatmiserNeo.HeatmiserPlug();
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to SplusObject unchanged; all
    /// setup happens in the two initialise overrides.
    /// </summary>
    public UserModuleClass_HEATMISERNEO_PLUG_ZENVATIX__V5_01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    /// <summary>
    /// Returns an int flag rather than a bool: 1 when obj is null and 0 for any other value.
    /// </summary>
    public int IsNull (  object obj ) 
        { 
        
            
            if ( (obj == null))
            { 
                return 1 ; 
            } 
            
            else 
            { 
                return 0 ; 
            }
            
        
    }
    
     /// <summary>
     /// Wraps CEvent so that Reset, Set and Wait report 1 for true and 0 for false. For example, a
     /// Wait that times out returns 0. The new modifier hides the base members instead of
     /// overriding them, so the int versions apply only when called through this type.
     /// </summary>
     public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new void Close() { base.Close(); }
        public new int Reset() { if( base.Reset() ) return 1; return 0; }
        public new int Set() { if( base.Set() ) return 1; return 0; }
        public new int Wait( int timeOutInMs ) { if( base.Wait( timeOutInMs ) ) return 1; return 0; }
        
    } 
    
    /// <summary>
    /// Wraps CMutex in the same way as the event wrapper, with WaitForMutex mapped from true or
    /// false to 1 or 0. Close and ReleaseMutex pass straight through.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public new void Close() { base.Close(); }
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        public new int WaitForMutex() { if( base.WaitForMutex() ) return 1; return 0; }
        
    } 
    
    /// <summary>
    /// Declares no fields of its own, so it adds no stored members beyond what SplusStructureBase
    /// provides.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
        
    };
    
    }
}
