/*
 * Shows the puzzle rules in a child window. OK closes the window by setting DialogResult. The hint
 * button swaps the message for a hint and then disables itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DoublePuzzle
{
    public partial class Help : ChildWindow
    {
        public Help()
        {
            InitializeComponent();
            txtMsg.Text = "A number consists of 3 digits. Arrange digits 1 to 9 in such a way that the top-most number is half of the middle number & one-third of number at the bottom. No digit can be repeated. So bottom number is thrice of number at the top & middle number is double of number at the top. -Best Of Luck (puzzle.author@mail.example)";
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnHint_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button stops a second press in this window, but each new Help window
            // starts with the button enabled again.
            btnHint.IsEnabled = false;
            btnHint.FontSize = 10;
            btnHint.Content = "Cheating...";
            txtMsg.Text = "No Hints... Contact me at (puzzle.author@mail.example)         Psst: Top row can be 1 9 2 !!";

        }
    }
}
