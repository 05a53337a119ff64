// Stand-in for the phone's clock as the device sees it: the app's short timed steps
// (Task.Delay(...).ContinueWith) keep it busy until they fire, so the device waits for them.
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace StandIn
{
    public static partial class Ui
    {
        const long ShortDelayMs = 10000;

        /// <summary>A Task.Delay of at most ShortDelayMs that has not fired yet (Mono's timer list;
        /// false where it cannot be read).</summary>
        static bool DelayPending()
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            var schedulerType = typeof(Timer).GetNestedType("Scheduler", any);
            var scheduler = schedulerType?.GetField("instance", any)?.GetValue(null);
            if (!(schedulerType?.GetField("list", any)?.GetValue(scheduler) is IList list)) return false;
            var due = typeof(Timer).GetField("due_time_ms", any);
            var nextRun = typeof(Timer).GetField("next_run", any);
            var state = typeof(Timer).GetField("state", any);
            var disposed = typeof(Timer).GetField("disposed", any);
            lock (scheduler) // Mono's timer scheduler guards its list with its own lock
                return list.Cast<Timer>().Any(t => !(bool)disposed.GetValue(t) && (long)nextRun.GetValue(t) != long.MaxValue
                    && (long)due.GetValue(t) <= ShortDelayMs && state.GetValue(t)?.GetType().Name == "DelayPromise");
        }
    }
}
