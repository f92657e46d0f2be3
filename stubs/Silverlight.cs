// Stand-in for the Silverlight 2 runtime and the plug-in that runs it: only the members that
// src/ and its XAML use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows {
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; private set; }
        public bool Handled { get; set; }
    }

    public class UIElement {
    }

    public class Deployment {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application {
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        static readonly XName NameAttribute = XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml") + "Name";

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public event StartupEventHandler Startup;
        /// <summary>
        /// Exit is never raised in this stub, unlike Silverlight, which raises it when the
        /// application shuts down.
        /// </summary>
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // As in the plug-in, Startup is raised once the constructors are done: it is queued
        // on the dispatcher, and Dispatcher.Run raises it.
        public Application() {
            Current = this;
            Deployment.Current.Dispatcher.BeginInvoke(new Action(() => Startup?.Invoke(this, new StartupEventArgs())));
        }

        internal void Fail(Exception ex) {
            var e = new ApplicationUnhandledExceptionEventArgs(ex, false);
            UnhandledException?.Invoke(this, e);
            if (!e.Handled) {
                ExceptionDispatchInfo.Throw(ex);
            }
        }

        // The XAML loader: builds the markup of "/Assembly;component/Path" onto the component.
        public static void LoadComponent(object component, Uri resourceLocator) {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]);
            Build(XDocument.Load(stream).Root, component, component as UserControl);
        }

        /// <summary>
        /// Unlike the Silverlight XAML loader, which sets attributes as properties and handles
        /// property elements, this stub reads only x:Name. It skips child elements whose names
        /// contain a dot, and places children only into UserControl.Content or Grid.Children.
        /// </summary>
        static void Build(XElement element, object target, UserControl scope) {
            string name = (string)element.Attribute(NameAttribute);
            if (name != null && scope != null) {
                scope.Names[name] = target;
            }
            foreach (XElement child in element.Elements().Where(c => !c.Name.LocalName.Contains('.'))) {
                string ns = child.Name.NamespaceName;
                string typeName = (ns == Presentation ? "System.Windows.Controls" : ns.Split(';')[0].Substring("clr-namespace:".Length)) + "." + child.Name.LocalName;
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).First(t => t != null);
                var item = (UIElement)Activator.CreateInstance(type);
                Build(child, item, scope);
                if (target is UserControl control) {
                    control.Content = item;
                } else if (target is Grid grid) {
                    grid.Children.Add(item);
                }
            }
        }
    }
}

namespace System.Windows.Threading {
    public class Dispatcher {
        readonly Queue<(Delegate, object[])> queue = new Queue<(Delegate, object[])>();

        public void BeginInvoke(Delegate d, params object[] args) {
            queue.Enqueue((d, args));
        }

        // The plug-in's loop: runs the queued work in order until none is left. What escapes
        // it goes to Application.UnhandledException, and on out unless a handler handles it.
        public void Run() {
            while (queue.Count > 0) {
                var (d, args) = queue.Dequeue();
                try {
                    d.DynamicInvoke(args);
                } catch (TargetInvocationException ex) {
                    Application.Current.Fail(ex.InnerException);
                }
            }
        }
    }
}

namespace System.Windows.Controls {
    public class UserControl : UIElement {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public UIElement Content { get; set; }

        public object FindName(string name) {
            return Names.GetValueOrDefault(name);
        }
    }

    public class Grid : UIElement {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}
