/*
 * Defines the exceptions raised when a C++ module fails to load, plus a process-wide stack of
 * cleanup handlers that run at unload. ModuleUninitializer builds its single instance in its
 * static constructor, and that instance subscribes to the current domain's DomainUnload and
 * ProcessExit events. AddHandler pushes handlers under a shared lock. When either event fires,
 * every pushed handler runs under the same lock, newest first.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Fixed message text for a failure that happens after the first load failure; neither
        /// exception class here reads it.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// ToString fills the slots in order: exception type, message, the primary (inner)
        /// exception's text and the nested exception's text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception _nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the key that GetObjectData writes, so both sides must use the same name or
            // deserialization fails.
            _nestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            _nestedException = nestedException;
        }

        public Exception NestedException
        {
            set
            {
                _nestedException = value;
            }
            get
            {
                return _nestedException;
            }
        }

        public override string ToString()
        {
            // Any null part prints as an empty string, so both start/end sections appear even when
            // one exception is missing.
            return string.Format(
                formatString,
                GetType(),
                Message ?? string.Empty,
                (InnerException != null) ? InnerException.ToString() : string.Empty,
                (NestedException != null) ? NestedException.ToString() : string.Empty);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }

    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer;

        private static object @lock;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the try below as a constrained execution region so its finally, which releases
            // the lock, is prepared in advance; Enter sets lockTaken only once the lock is held,
            // so Exit runs only after a real acquire.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepared here so the handler is ready to be called from the unload path's
                // constrained region.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // Created before the instance so the lock exists before AddHandler or an unload can
            // reach Monitor.Enter, which throws on a null object.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler eventHandler = SingletonDomainUnload;
            // Handlers are never popped, so every raise of either event runs all of them again.
            AppDomain.CurrentDomain.DomainUnload += eventHandler;
            AppDomain.CurrentDomain.ProcessExit += eventHandler;
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Stack enumeration starts at the top, so the last handler added runs first; a
                // throwing handler ends the loop and skips the rest, while the finally blocks
                // still dispose the enumerator and release the lock.
                IEnumerator enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current)(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
