/*
 * Bridges a HeatmiserNeo configuration helper to a Crestron control program: a push on QUERY calls
 * the helper's QueryZones, and ONLISTZONE, assigned as the helper's ZonesDisplay delegate, writes
 * each zone name it receives to one of 50 serial outputs. LogosSplusInitialize builds the signals
 * and the push handler, LogosSimplSharpInitialize creates the helper, and FunctionMain wires the
 * delegate. The helper must exist before FunctionMain runs. The delegate should be wired before a
 * query runs, or results may have nowhere to go.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_HEATMISERNEO_HELPER_ZENVATIX__V5_01
{
    public class UserModuleClass_HEATMISERNEO_HELPER_ZENVATIX__V5_01 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        /// <summary>
        /// Gives 1 for a null reference and 0 otherwise, as an int rather than a bool.
        /// </summary>
        public int IsNull(object obj)
        { 
            return (obj == null) ? 1 : 0;
        }
        
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ){}
            
            
            
            
        }
        
        SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Each wrapper turns the base event's bool results into 1 or 0.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() : base() {}
            public new void Close() { base.Close(); }
            public new int Reset() { return base.Reset() ? 1 : 0; }            
            public new int Set() { return base.Set() ? 1 : 0; }            
            public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }                        			
        }
        
        /// <summary>
        /// Wraps the base mutex the same way: WaitForMutex gives 1 or 0 instead of a bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() : base() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex(); }
            public new int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }                        			
        }
        
        DigitalInput QUERY;
        InOutArray<StringOutput> ZONENAME;
        Zenvatix.SimplSharp.HeatmiserNeo.ConfigurationHelper G_DEVICE;
        /// <summary>
        /// Base signal indexes: the 50 zone outputs take indexes 0 to 49 from
        /// ZONENAME__AnalogSerialOutput__.
        /// </summary>
        const uint QUERY__DigitalInput__ = 0;
        const uint ZONENAME__AnalogSerialOutput__ = 0;
        /// <summary>
        /// Runs on a rising edge of QUERY. Exceptions go to ObjectCatchHandler, and the finally
        /// block always releases the event context.
        /// </summary>
        object QUERY_OnPush_0(Object __EventInfo__)
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 75;
                G_DEVICE . QueryZones ( ) ; 
                
                }
                
            catch(System.Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
                }
            finally
            {
                ObjectFinallyHandler(__SignalEventArg__);
                }
            return this;
            
        }
        
    /// <summary>
    /// IDX is zero-based and outputs are one-based, so IDX 0 goes to ZONENAME[1] and IDX 49 to
    /// ZONENAME[50]. IDX 50 or more only prints a message. IDX + 1 is computed as an int, so an IDX
    /// of 65535 gives 65536 and is rejected rather than wrapping to 0.
    /// </summary>
    public void ONLISTZONE ( SimplSharpString THEZONENAME , ushort IDX ) 
        { 
        CrestronString LZ;
        // Buffer of up to 255 ASCII characters, used to carry the name into the output.
        LZ  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 82;
            if ( Functions.TestForTrue ( ( Functions.BoolToInt ( (IDX + 1) <= 50 ) ) ) ) 
                {
                __context__.SourceCodeLine = 84;
                LZ  .UpdateValue ( THEZONENAME .ToString()  ) ; 
                __context__.SourceCodeLine = 85;
                ZONENAME [ (IDX + 1) ]  .UpdateValue ( LZ  ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 88;
                Print( "Number of zones exceeds maximum zone display\r\n"); 
                }
            
        }
        finally
        {
            ObjectFinallyHandler();
        }
        
    }
    
    
    
    public override object FunctionMain (  object __obj__ ) 
        { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 101;
            // The method group becomes the helper's ZonesDisplay delegate, so the helper's calls
            // through it land in ONLISTZONE.
            G_DEVICE . ZonesDisplay  = ONLISTZONE; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
    
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        QUERY = new DigitalInput( QUERY__DigitalInput__, this );
        m_DigitalInputList.Add( QUERY__DigitalInput__, QUERY );
        
        // InOutArray is indexed from 1, so slot i+1 gets signal index i.
        ZONENAME = new InOutArray<StringOutput>( 50, this );
        for( uint i = 0; i < 50; i++ )
        {
            ZONENAME[i+1] = new StringOutput( ZONENAME__AnalogSerialOutput__ + i, this );
            m_StringOutputList.Add( ZONENAME__AnalogSerialOutput__ + i, ZONENAME[i+1] );
        }
        
        
        QUERY.OnDigitalPush.Add( new InputChangeHandlerWrapper( QUERY_OnPush_0, false ) );
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // The NVRAM structure has no members, so nothing is persisted.
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        // FunctionMain dereferences G_DEVICE, so the helper must be created here first.
        G_DEVICE  = new Zenvatix.SimplSharp.HeatmiserNeo.ConfigurationHelper();
        
        
    }
    
    public UserModuleClass_HEATMISERNEO_HELPER_ZENVATIX__V5_01 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ){}
    
    
}
}
