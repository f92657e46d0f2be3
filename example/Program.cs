// Does the Silverlight plug-in's part: creates the application, runs its dispatcher, then
// prints the element tree that it shows and the rows of each grid.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

new SilverlightApplication2.App();
Deployment.Current.Dispatcher.Run();
Print(Application.Current.RootVisual, "");

static void Print(UIElement element, string indent) {
    Console.WriteLine(indent + element.GetType().FullName);
    indent += "    ";
    if (element is UserControl control) {
        Print(control.Content, indent);
    } else if (element is Grid grid) {
        grid.Children.ForEach(child => Print(child, indent));
    } else if (element is RadGridView view) {
        bool first = true;
        foreach (object row in view.ItemsSource) {
            var columns = TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>();
            if (first) {
                Console.WriteLine(indent + string.Join("\t", columns.Select(c => c.Name)));
                first = false;
            }
            Console.WriteLine(indent + string.Join("\t", columns.Select(c => c.GetValue(row))));
        }
    }
}
