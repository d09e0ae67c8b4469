// Stand-in for Silverlight's Dispatcher and DispatcherTimer (System.Windows.Threading): queued
// calls and timer ticks run in time order on a clock that the host or a test advances.
using System;
using System.Collections.Generic;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly List<Action> _queue = new List<Action>();
        internal readonly List<DispatcherTimer> Timers = new List<DispatcherTimer>();

        internal TimeSpan Now { get; private set; }

        public void BeginInvoke(Action a)
        {
            _queue.Add(a);
        }

        // Not in Silverlight: moves the clock on, raising every tick that falls due on the way.
        public void Advance(TimeSpan time)
        {
            TimeSpan end = Now + time;
            RunQueue();
            while (true)
            {
                DispatcherTimer next = null;
                foreach (DispatcherTimer timer in Timers)
                {
                    if (timer.Due <= end && (next == null || timer.Due < next.Due))
                        next = timer;
                }
                if (next == null)
                    break;

                Now = next.Due;
                next.Due += next.Interval;
                Run(next.RaiseTick);
                RunQueue();
            }
            Now = end;
        }

        private void RunQueue()
        {
            while (_queue.Count > 0)
            {
                Action a = _queue[0];
                _queue.RemoveAt(0);
                Run(a);
            }
        }

        // An exception that a callback throws goes to Application.UnhandledException, and on
        // only when no handler marks it handled.
        internal void Run(Action a)
        {
            try
            {
                a();
            }
            catch (Exception ex)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(ex, false);
                if (Application.Current != null)
                    Application.Current.RaiseUnhandledException(e);
                if (!e.Handled)
                    throw;
            }
        }
    }

    public class DispatcherTimer
    {
        private readonly Dispatcher _dispatcher = Deployment.Current.Dispatcher;
        private TimeSpan _interval;

        internal TimeSpan Due { get; set; }

        // A new interval on a running timer counts from now.
        public TimeSpan Interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
                Due = _dispatcher.Now + value;
            }
        }

        public event EventHandler Tick;

        public void Start()
        {
            if (_dispatcher.Timers.Contains(this))
                return;
            Due = _dispatcher.Now + _interval;
            _dispatcher.Timers.Add(this);
        }

        public void Stop()
        {
            _dispatcher.Timers.Remove(this);
        }

        internal void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
