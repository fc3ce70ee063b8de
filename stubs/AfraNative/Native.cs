// Stand-in of the C++/CLI runtime's start-up progress marker (a native-module detail).
public struct Progress
{
    public enum State { NotStarted, Started, Finished }
}

// Stand-ins of the C++/CLI runtime's module start-up types (the native start-up state, the
// module-load failure exceptions and the domain-unload handler list).
public enum __enative_startup_state { __uninitialized, __initializing, __initialized }

public class ModuleLoadException : System.Exception
{
    public ModuleLoadException(string message) : base(message) { }
    public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
}

public class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    public System.Exception NestedException;
    public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException) { NestedException = nestedException; }
}

public sealed class ModuleUninitializer
{
    public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
    public void AddHandler(System.EventHandler handler)
    {
        System.AppDomain.CurrentDomain.DomainUnload += handler;
        System.AppDomain.CurrentDomain.ProcessExit += handler;
    }
}
