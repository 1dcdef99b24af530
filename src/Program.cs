/*
 * Starts the Avalonia desktop app with a lazily built Ninject kernel. If the app throws, it sends
 * the error to the log agent from that kernel and stops the agent before exiting.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Logging;
using FunctionalProgramming;
using AgentModel.Contract;
using Ninject;
using Ninject.Modules;
using CompositionRoot;
using BrariTix.Infrastructure;

namespace BrariTix.Desktop;

class Program
{
    /// <summary>
    /// Built once on first use and shared by App and the crash handler.
    /// </summary>
    static readonly Lazy<StandardKernel> _kernel = new(RegisterDependencies);

    [STAThread]
    public static void Main(string[] args)
    {
        try
        {
            BuildAvaloniaApp()
                .StartWithClassicDesktopLifetime(args);
        }
        catch (Exception e)
        {
            // GetResult keeps Main from returning while the error is sent and the agent is
            // stopped.
            Prelude.Some(
                    _kernel
                        .Value
                        .Get<IAgent<LogMessage>>())
                .Tap(agent => agent.Send(new LogError(e)))
                .Tap(agent => agent.Stop().CompletionTask)
                .Ignore()
                .GetAwaiter()
                .GetResult();
        }
    }

    private static StandardKernel RegisterDependencies() =>
        new(new MainInjectModule());

    /// <summary>
    /// Gives App the shared kernel and sends Avalonia's own warnings and above to trace.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp()
    => AppBuilder
        .Configure(() => new App(_kernel.Value))
        .UsePlatformDetect()
        .WithInterFont()
        .LogToTrace(LogEventLevel.Warning);
}
