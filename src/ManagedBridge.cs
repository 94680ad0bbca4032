namespace ManagedBridge
{
    /// <summary>
    /// The module's load state; its first field is the GCHandle of the load-error text.
    /// </summary>
    internal struct LanguageSupport
    {
        internal LanguageSupportHandle loadError;
    }

    internal enum Progress
    {
        NotStarted,
        Finished,
    }

    internal class ThisModule
    {
    }

    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }

        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Raised when cleaning up after a failed load fails too; NestedException is that second failure.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal System.Exception NestedException { get; }
    }

    /// <summary>
    /// Runs the handlers added to it, last added first, once, when the domain unloads or the
    /// process exits, whichever comes first.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private readonly System.Collections.Generic.Stack<System.EventHandler> handlers = new System.Collections.Generic.Stack<System.EventHandler>();

        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += RunHandlers;
            System.AppDomain.CurrentDomain.ProcessExit += RunHandlers;
        }

        internal void AddHandler(System.EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }

        private void RunHandlers(object sender, System.EventArgs e)
        {
            lock (handlers)
            {
                while (handlers.Count > 0)
                {
                    handlers.Pop()(sender, e);
                }
            }
        }
    }
}
