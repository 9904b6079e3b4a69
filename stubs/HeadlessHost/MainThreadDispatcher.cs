// The phone's main thread: a queue of work run by whichever thread pumps it, the SynchronizationContext that
// async continuations return through, Device.StartTimer's timers and the animation ticker.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Xamarin.Forms.Internals;

namespace HeadlessHost
{
    public sealed class MainThreadDispatcher : SynchronizationContext
    {
        sealed class Timer
        {
            public TimeSpan Interval;
            public TimeSpan Due;
            public Func<bool> Callback;
            public bool Fired;
        }

        readonly object gate = new object();
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<Timer> timers = new List<Timer>();
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        readonly Stopwatch clock = Stopwatch.StartNew();
        int operations;
        internal HeadlessTicker Ticker;

        /// <summary>The thread that pumps the queue (set by each pump).</summary>
        public Thread Thread { get; private set; } = Thread.CurrentThread;

        /// <summary>Async void methods started and not yet finished.</summary>
        public int PendingOperations => Volatile.Read(ref operations);

        /// <summary>Raised (on the main thread) for an exception that work on the queue did not catch.</summary>
        public event Action<Exception> UnhandledException;

        public void Enqueue(Action action)
        {
            lock (gate)
                queue.Enqueue(action);
            signal.Set();
        }

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Enqueue(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        public override SynchronizationContext CreateCopy() => this;

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (gate)
                timers.Add(new Timer { Interval = interval, Due = clock.Elapsed + interval, Callback = callback });
            signal.Set();
        }

        /// <summary>
        /// Makes the calling thread the main thread (with this SynchronizationContext) and runs what is queued
        /// and the timers that are due, once. True when something ran other than a repeat of a timer or an
        /// animation frame.
        /// </summary>
        public bool RunPending()
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            var worked = false;
            while (true)
            {
                Action action;
                lock (gate)
                {
                    if (queue.Count == 0)
                        break;
                    action = queue.Dequeue();
                }
                Execute(action);
                worked = true;
            }
            List<Timer> due;
            lock (gate)
                due = timers.FindAll(t => t.Due <= clock.Elapsed);
            foreach (var timer in due)
            {
                worked |= !timer.Fired;
                timer.Fired = true;
                var again = false;
                Execute(() => again = timer.Callback());
                lock (gate)
                {
                    if (again)
                        timer.Due = clock.Elapsed + timer.Interval;
                    else
                        timers.Remove(timer);
                }
            }
            if (Ticker != null && Ticker.Running)
                Execute(Ticker.Tick);
            return worked;
        }

        /// <summary>Waits at most <paramref name="timeout"/> for new work (less when a timer or animation is due).</summary>
        public void Wait(TimeSpan timeout)
        {
            lock (gate)
            {
                foreach (var timer in timers)
                {
                    var left = timer.Due - clock.Elapsed;
                    if (left < timeout)
                        timeout = left < TimeSpan.Zero ? TimeSpan.Zero : left;
                }
            }
            if (Ticker != null && Ticker.Running && timeout > TimeSpan.FromMilliseconds(15))
                timeout = TimeSpan.FromMilliseconds(15);
            signal.WaitOne(timeout);
        }

        void Execute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (UnhandledException == null)
                    throw;
                UnhandledException(exception);
            }
        }
    }

    /// <summary>Animations advance a second of their time at each turn of the pump, so they end at once.</summary>
    sealed class HeadlessTicker : Ticker
    {
        internal bool Running;

        protected override void EnableTimer() => Running = true;

        protected override void DisableTimer() => Running = false;

        internal void Tick() => SendSignals(1000);
    }
}
