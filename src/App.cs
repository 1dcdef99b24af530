/*
 * An Avalonia application that applies the Fluent theme and, under a classic desktop lifetime,
 * gets its main window from the injected Ninject kernel.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using Ninject;

namespace BrariTix.Desktop;

class App(StandardKernel kernel) : Application
{
    public override void Initialize() => Styles.Add(new FluentTheme());

    public override void OnFrameworkInitializationCompleted()
    {
        // Under any other lifetime, no main window is set.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = kernel.Get<Window>();
        base.OnFrameworkInitializationCompleted();
    }
}
