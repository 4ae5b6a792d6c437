// Stand-in for Android.OS.Looper (part of the Android host stand-in, stubs/Android): the main
// thread's message queue. The thread that prepares it is the app's main (UI) thread; work posted
// from other threads, timers and await continuations runs there, one item at a time.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        Thread _thread;

        public static Looper MainLooper { get; } = new Looper();

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        /// <summary>Makes the calling thread the main thread.</summary>
        public void Prepare()
        {
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
        }

        public void Post(Action action) => _queue.Add(action);

        /// <summary>Runs posted work on the main thread until done() holds or the time is up; false on time-out.</summary>
        public bool RunUntil(Func<bool> done, TimeSpan timeout)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                TimeSpan left = timeout - clock.Elapsed;
                if (left <= TimeSpan.Zero)
                    return false;
                if (_queue.TryTake(out Action action, left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50)))
                    action();
            }
            return true;
        }

        /// <summary>Runs what is posted until the queue is quiet for the given time, or for five seconds at most.</summary>
        public void RunPending(TimeSpan quiet)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(5) && _queue.TryTake(out Action action, quiet))
                action();
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper) { _looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                    d(state);
                else
                {
                    using var done = new ManualResetEventSlim();
                    _looper.Post(() => { d(state); done.Set(); });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
