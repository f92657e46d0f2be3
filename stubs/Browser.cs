// Stand-in for the web page that hosts the plug-in: Eval writes the script it is given to
// standard output, so that a person sees what the page was told.
namespace System.Windows.Browser {
    public static class HtmlPage {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow {
        public object Eval(string code) {
            Console.WriteLine(code);
            return null;
        }
    }
}
