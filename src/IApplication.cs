using System;

namespace bririlin.unity.ui
{
    /// <summary>
    /// The running application, which owns the UI thread.
    /// </summary>
    public abstract class IApplication
    {
        static IApplication current_ = null;

        protected IApplication()
        {
            current_ = this;
        }

        /// <summary>Returns the application that was created last.</summary>
        public static IApplication GetCurrentApp()
        {
            return current_;
        }

        /// <summary>True on the UI thread alone.</summary>
        public abstract bool CheckUiThread();

        /// <summary>
        /// Posts func to the UI thread; with wait true the caller blocks until it has run and gets
        /// its result, or what it threw. Without wait the result is null.
        /// </summary>
        public abstract object RunOnUiThread(Func<object> func, bool wait);

        public void RunOnUiThread(Action action, bool wait)
        {
            RunOnUiThread(() => { action(); return null; }, wait);
        }
    }
}
