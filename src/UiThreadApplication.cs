using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

using bririlin.unity.ui;

namespace bririlin.unity.util
{
    /// <summary>
    /// The application of a plain process: what is posted to it runs in order on a UI thread of
    /// its own.
    /// </summary>
    public class UiThreadApplication : IApplication
    {
        readonly BlockingCollection<Task<object>> queue_ = new BlockingCollection<Task<object>>();

        readonly Thread thread_;

        public UiThreadApplication()
        {
            thread_ = new Thread(() => {
                foreach (Task<object> task in queue_.GetConsumingEnumerable()) {
                    task.RunSynchronously();
                }
            });
            thread_.IsBackground = true;
            thread_.Start();
        }

        public override bool CheckUiThread()
        {
            return Thread.CurrentThread == thread_;
        }

        public override object RunOnUiThread(Func<object> func, bool wait)
        {
            Task<object> task = new Task<object>(func);
            queue_.Add(task);
            return wait ? task.GetAwaiter().GetResult() : null;
        }
    }
}
