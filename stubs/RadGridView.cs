// Stand-in for the Telerik grid control: it only holds the rows it is given.
using System.Collections;

namespace Telerik.Windows.Controls {
    public class RadGridView : System.Windows.UIElement {
        public IEnumerable ItemsSource { get; set; }
    }
}
