// A stand-in for the Silverlight plug-in: the application, its events, and the plug-in's own side
// (start, click, end), run on the console. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The child window shown over the page, if any; set by ChildWindow.
        internal FrameworkElement ShownWindow { get; set; }

        /// <summary>
        /// The plug-in's side: what the user's actions go to, the child window shown over the page,
        /// else the root visual.
        /// </summary>
        public FrameworkElement Front
        {
            get { return ShownWindow ?? (FrameworkElement)RootVisual; }
        }

        /// <summary>
        /// The plug-in's side: starts the application by raising Startup.
        /// </summary>
        public void Start()
        {
            Raise(() => Startup?.Invoke(this, new StartupEventArgs()));
        }

        /// <summary>
        /// The plug-in's side: ends the application by raising Exit.
        /// </summary>
        public void End()
        {
            Exit?.Invoke(this, EventArgs.Empty);
        }

        // Raises one event of the plug-in's. An exception from a handler goes to UnhandledException
        // and is rethrown only when not Handled; the dispatcher's queue runs once the event returns.
        internal void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                var args = new ApplicationUnhandledExceptionEventArgs(ex);
                UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
            finally
            {
                Deployment.Current.Dispatcher.RunQueue();
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public System.Windows.Threading.Dispatcher Dispatcher { get; } = new System.Windows.Threading.Dispatcher();
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// Returns the element of that x:Name: the fields that the markup compile writes are the
        /// name scope.
        /// </summary>
        public object FindName(string name)
        {
            var field = GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field?.GetValue(this) as FrameworkElement;
        }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        OK,
        Cancel
    }

    public static class MessageBox
    {
        /// <summary>
        /// Writes the caption and the text to standard output. With OKCancel the next line of
        /// standard input is the user's answer: Cancel answers Cancel, any other line OK.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption + ": " + messageBoxText);
            if (button == MessageBoxButton.OKCancel)
            {
                Console.WriteLine("[OK/Cancel]");
                if (Console.ReadLine() == "Cancel")
                {
                    return MessageBoxResult.Cancel;
                }
            }
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            queue.Enqueue(a);
        }

        // Run by the plug-in once the event that queued the actions has returned.
        internal void RunQueue()
        {
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        }
    }
}
