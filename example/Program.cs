// The start of DoublePuzzle: it plays the Silverlight plug-in's part on the console. It creates the
// App, starts it, and applies the user's actions, one a line, to the child window shown, else to the
// page: "NAME TEXT" types into a text box, "NAME" clicks a button or prints a text.
using System;
using System.Windows;
using System.Windows.Controls;

var app = new DoublePuzzle.App();
app.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] action = line.Split(' ', 2);
    switch (app.Front.FindName(action[0]))
    {
        case TextBox box when action.Length > 1:
            box.Text = action[1];
            break;
        case Button button:
            button.PerformClick();
            break;
        case TextBox box:
            Console.WriteLine(box.Text);
            break;
        case TextBlock block:
            Console.WriteLine(block.Text);
            break;
        case null:
            Console.WriteLine("Nothing is named " + action[0] + ".");
            break;
        default:
            Console.WriteLine(action[0] + " can't be typed into, clicked or read.");
            break;
    }
}
app.End();
