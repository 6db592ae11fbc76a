// A stand-in for the Silverlight plug-in: the controls that the pages name. Layout and look
// (Width, Margin, what FontSize does) are a renderer's and are not rebuilt: nothing is drawn.
namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;

        public double FontSize { get; set; }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class UserControl : Control
    {
    }

    public class ChildWindow : ContentControl
    {
        private bool? dialogResult;

        /// <summary>
        /// Puts the window over the page: the user's actions go to it until it closes.
        /// </summary>
        public void Show()
        {
            Application.Current.ShownWindow = this;
        }

        /// <summary>
        /// Setting it closes the window.
        /// </summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (Application.Current.ShownWindow == this)
                {
                    Application.Current.ShownWindow = null;
                }
            }
        }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>
        /// The plug-in's side: the user clicks the button. Click is raised only while IsEnabled.
        /// </summary>
        public void PerformClick()
        {
            if (IsEnabled)
            {
                Application.Current.Raise(() => Click?.Invoke(this, new RoutedEventArgs()));
            }
        }
    }

    public class Label : ContentControl
    {
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class Canvas : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }
}
