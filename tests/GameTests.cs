using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using DoublePuzzle;
using Xunit;

// Every test starts the real App as the plug-in does and reaches the page through RootVisual.
public class GameTests
{
    /// <summary>
    /// Standard output, where MessageBox writes; console below gets standard error, where
    /// HtmlWindow.Eval writes scripts.
    /// </summary>
    private readonly StringWriter output = new StringWriter();
    private readonly StringWriter console = new StringWriter();

    private App Start(string answers = "")
    {
        // Swapped before the App is built, so anything written while Startup runs is caught too.
        Console.SetIn(new StringReader(answers));
        Console.SetOut(output);
        Console.SetError(console);
        var app = new App();
        app.Start();
        return app;
    }

    // One character a box; the last box takes the rest, so it can hold a longer entry.
    private static void Type(FrameworkElement page, string digits)
    {
        // "19238457x" gives txt9 "x", and "1923845712" gives txt9 "12"; digits shorter than nine
        // characters makes Substring throw.
        for (int i = 0; i < 9; i++)
            ((TextBox)page.FindName("txt" + (i + 1))).Text = digits.Substring(i, i < 8 ? 1 : digits.Length - 8);
    }

    private void Check(FrameworkElement page, string digits, string expected)
    {
        Type(page, digits);
        ((Button)page.FindName("btnCheck")).PerformClick();
        Assert.Contains(expected, output.ToString());
    }

    [Fact]
    public void CheckCongratulatesARightGrid()
    {
        Check((FrameworkElement)Start().RootVisual, "192384576", "Congrats..!");
    }

    [Theory]
    [InlineData("x")]
    [InlineData("12")]
    [InlineData("-3")]
    public void CheckAsksForValidDigitsWhenABoxIsNotADigit(string entry)
    {
        Check((FrameworkElement)Start().RootVisual, "19238457" + entry, "Please enter valid digits (1-9) in all textboxes");
    }

    [Fact]
    public void CheckNamesTheFirstRepeatedDigit()
    {
        Check((FrameworkElement)Start().RootVisual, "123456781", "Digit 1 is repeating");
    }

    [Fact]
    public void WrongOrderSaysWoopsAndCancelClearsTheBoxes()
    {
        // The lines answer OK/Cancel prompts in order: after OK, txt5 still holds 5; after Cancel,
        // every box is empty.
        var page = (FrameworkElement)Start("OK\nCancel\n").RootVisual;
        Check(page, "123456789", "Woops..!");
        Assert.Equal("5", ((TextBox)page.FindName("txt5")).Text);
        ((Button)page.FindName("btnCheck")).PerformClick();
        for (int i = 1; i <= 9; i++)
            Assert.Equal("", ((TextBox)page.FindName("txt" + i)).Text);
    }

    [Fact]
    public void HelpGivesTheRulesAndTheHintOnce()
    {
        var app = Start();
        ((Button)((FrameworkElement)app.RootVisual).FindName("Help")).PerformClick();
        var help = app.Front;
        var text = (TextBlock)help.FindName("txtMsg");
        var hint = (Button)help.FindName("btnHint");
        Assert.Contains("Arrange digits 1 to 9", text.Text);

        hint.PerformClick();
        Assert.Contains("Top row can be 1 9 2", text.Text);
        Assert.Equal("Cheating...", hint.Content);
        // Cleared so that a second hint click that wrote anything would show.
        text.Text = "";
        hint.PerformClick();
        Assert.Equal("", text.Text);

        ((Button)help.FindName("OKButton")).PerformClick();
        // OKButton sets DialogResult, which closes the child window, so Front falls back to
        // RootVisual.
        Assert.Same(app.RootVisual, app.Front);
    }

    [Fact]
    public void AnExceptionFromAClickIsHandledAndReportedToThePage()
    {
        var page = (FrameworkElement)Start().RootVisual;
        var check = (Button)page.FindName("btnCheck");
        check.Click += (sender, e) => throw new InvalidOperationException("a \"quoted\"\r\nline");
        check.PerformClick();
        // The quotes become apostrophes and the CR LF an escaped \n, so the script's string
        // literal stays on one line.
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application a 'quoted'\\nline", console.ToString());
    }
}
