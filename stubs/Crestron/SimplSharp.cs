// Stand-in for the Crestron processor API (Crestron.SimplSharp): only the types and members the
// project calls, each done with .NET's own classes.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>A string handed between SIMPL# and SIMPL+.</summary>
    public class SimplSharpString
    {
        private readonly string _value;

        public SimplSharpString(string value)
        {
            _value = value ?? string.Empty;
        }

        public static implicit operator SimplSharpString(string value)
        {
            return new SimplSharpString(value);
        }

        public override string ToString()
        {
            return _value;
        }
    }

    /// <summary>A re-entrant lock.</summary>
    public class CCriticalSection : IDisposable
    {
        private readonly object _sync = new object();

        public void Enter()
        {
            Monitor.Enter(_sync);
        }

        public void Leave()
        {
            Monitor.Exit(_sync);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>An auto-reset event.</summary>
    public class CEvent
    {
        private readonly AutoResetEvent _event = new AutoResetEvent(false);

        public bool Set()
        {
            return _event.Set();
        }

        public bool Reset()
        {
            return _event.Reset();
        }

        public bool Wait(int timeOutInMs)
        {
            return _event.WaitOne(timeOutInMs);
        }

        public void Close()
        {
            _event.Close();
        }
    }

    public class CMutex
    {
        private readonly Mutex _mutex = new Mutex();

        public bool WaitForMutex()
        {
            return _mutex.WaitOne();
        }

        public void ReleaseMutex()
        {
            _mutex.ReleaseMutex();
        }

        public void Close()
        {
            _mutex.Close();
        }
    }

    public delegate void CTimerCallbackFunction(object userSpecific);

    /// <summary>A one-shot timer: the callback runs once, dueTime milliseconds after creation.</summary>
    public class CTimer : IDisposable
    {
        private readonly Timer _timer;

        public CTimer(CTimerCallbackFunction callbackFunction, long dueTime)
        {
            _timer = new Timer(state => callbackFunction(null), null, dueTime, Timeout.Infinite);
        }

        public void Stop()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }

    /// <summary>The processor's error log: each message is written to standard output with its level.</summary>
    public static class ErrorLog
    {
        public static void Notice(string message)
        {
            Console.WriteLine("Notice: " + message);
        }

        public static void Warn(string message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void Error(string message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}

namespace Crestron.SimplSharp.Cryptography
{
    public static class MD5
    {
        public static System.Security.Cryptography.MD5 Create()
        {
            return System.Security.Cryptography.MD5.Create();
        }
    }
}
