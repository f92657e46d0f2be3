namespace SilverlightApplication2 {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class App : global::System.Windows.Application {
        private bool _contentLoaded;
        
        public App() : 
                base() {
            // Handlers are attached before the XAML loads, so they are in place before Startup can
            // fire.
            this.Exit += new System.EventHandler(this.Application_Exit);
            this.Startup += new System.Windows.StartupEventHandler(this.Application_Startup);
            this.UnhandledException += new System.EventHandler<System.Windows.ApplicationUnhandledExceptionEventArgs>(this.Application_UnhandledException);
            this.InitializeComponent();
        }
        
        private void Application_Startup(object o, System.Windows.StartupEventArgs e) {
            // 
            // Load the main control.
            // 
            this.RootVisual = new Page();
        }
        
        private void Application_Exit(object o, System.EventArgs e) {
        }
        
        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            // 
            // If the application is running outside of the debugger, report
            // the exception using the browser's exception mechanism. On
            // IE, this will create a dialog box, on Firefox it will invoke any
            // handler registered with window.onerror
            // 
            if (!System.Diagnostics.Debugger.IsAttached) {
                // 
                // NOTE: This will allow the application to continue running after
                // an exception has been thrown, but not handled.
                // Exceptions should ideally be handled.
                // For production applications, this error handling should be replaced
                // with something that will report the error to the website and stop
                // the application.
                // 
                e.Handled = true;
                // The browser report is queued on the dispatcher rather than made inside the
                // handler. Once Handled is set, the application keeps running after the error.
                global::System.Windows.Deployment.Current.Dispatcher.BeginInvoke(new System.Action<System.Windows.ApplicationUnhandledExceptionEventArgs>(this.ReportErrorToDOM), e);
            }
        }
        
        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            // Any failure while reporting is swallowed, so reporting an error never raises a
            // second unhandled exception.
            try {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled first so the escapes added after them are not doubled
                // again. Double quotes become single quotes so they cannot end the script string
                // literal. Every line break becomes a literal \n so the script stays on one line.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");

                global::System.Windows.Browser.HtmlPage.Window.Eval(
                        "throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + 
                                    "\");");
            }

            catch (global::System.Exception) {
            }
        }

        /// <summary>
        /// The _contentLoaded flag makes repeated calls load the markup only once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/SilverlightApplication2;component/App.xaml", global::System.UriKind.Relative));
        }
    }
}
