// Stand-in for Silverlight's Application and Deployment (System.Windows). Startup and Exit are
// raised by the host, which plays the plug-in's part.
using System;
using System.Windows.Threading;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; internal set; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        // One plug-in runs one application: a new one starts on a fresh dispatcher.
        public Application()
        {
            Current = this;
            Deployment.Current = new Deployment();
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Builds the component's tree from its XAML, embedded in the component's assembly.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            new XamlLoader(component).Load(resourceLocator);
        }

        // Not in Silverlight: the host raises these as the plug-in would.
        public void RaiseStartup()
        {
            Deployment.Current.Dispatcher.Run(() => Startup?.Invoke(this, new StartupEventArgs()));
        }

        public void RaiseExit()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            UnhandledException?.Invoke(this, e);
        }
    }
}
