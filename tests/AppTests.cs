using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using SilverlightApplication2;
using Telerik.Windows.Controls;
using Xunit;

// One class, as the tests share the stand-ins' static state.
public class AppTests {
    static App Start() {
        var app = new App();
        Deployment.Current.Dispatcher.Run();
        return app;
    }

    /// <summary>
    /// Turns each row into an "ID/Name" string, so the order and content of all rows can be
    /// compared as one array.
    /// </summary>
    static string[] Rows(Page page) {
        var grid = (RadGridView)page.FindName("RadGridView1");
        return grid.ItemsSource.Cast<DataRowView>().Select(r => r["ID"] + "/" + r["Name"]).ToArray();
    }

    [Fact]
    public void StartShowsPageWhoseGridListsTenRowsInOrder() {
        var page = (Page)Start().RootVisual;
        var expected = Enumerable.Range(0, 10).Select(i => i + "/Name" + i).ToArray();
        object grid = page.FindName("RadGridView1");
        Assert.Equal(expected, Rows(page));

        // Loading the markup a second time must keep the same grid object and the same ten rows.
        page.InitializeComponent();
        Assert.Same(grid, page.FindName("RadGridView1"));
        Assert.Equal(expected, Rows(page));
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePageOnOneLine() {
        var app = Start();
        UIElement root = app.RootVisual;
        var output = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(output);
        try {
            // In the console output, the double quotes must become single quotes, the backslash
            // must be doubled, and CRLF must become a literal \n, all on a single line.
            Deployment.Current.Dispatcher.BeginInvoke(new Action(() => throw new InvalidOperationException("say \"hi\" C:\\x\r\nend")));
            Deployment.Current.Dispatcher.Run();
        } finally {
            Console.SetOut(stdout);
        }

        Assert.Same(root, app.RootVisual);
        string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application say 'hi' C:\\\\x\\nend   at ", Assert.Single(lines));
        Assert.EndsWith("\");", lines[0]);
    }
}
