/*
 * Builds an in-memory table of ten rows with ID and Name columns and shows it in a grid control.
 * The constructor has to call InitializeComponent first, because that loads the markup and looks
 * up the grid by name; only then can the table's default view be bound to ItemsSource.
 */
namespace SilverlightApplication2 {
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Page : global::System.Windows.Controls.UserControl {
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadGridView1")]
        private global::Telerik.Windows.Controls.RadGridView _RadGridView1;
        private bool _contentLoaded;
        
        public Page() : 
                base() {
            // Must run before the grid is used, or RadGridView1 is still null and the ItemsSource
            // assignment throws.
            this.InitializeComponent();
            // 
            // （1）创建一个 DataTable 对象；
            // 
            global::C1.Silverlight.Data.DataTable tb = new global::C1.Silverlight.Data.DataTable();

            // 
            // （2）添加列：ID，Name；
            // 
            tb.Columns.Add(new global::C1.Silverlight.Data.DataColumn("ID", typeof(int)));
            tb.Columns.Add(new global::C1.Silverlight.Data.DataColumn("Name", typeof(string)));

            // 
            // （3）添加数据：ID=0..9，Name=Name0..Name9；
            // 
            for (int i = 0; i < 10; i++) {
                // Values go in column order, so i=3 gives the row ID 3, Name "Name3".
                tb.Rows.Add(new object[] {
                            i,
                            string.Format("Name{0}", i.ToString())});
            }

            // 
            // （4）通过DataTable对象的 DefaultView 初始化 RadGridView 控件的数据源 ItemsSource 属性；
            // 
            this.RadGridView1.ItemsSource = tb.DefaultView;
        }
        
        internal virtual global::Telerik.Windows.Controls.RadGridView RadGridView1 {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                return this._RadGridView1;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadGridView1 = value;
            }
        }
        
        /// <summary>
        /// The _contentLoaded flag makes repeated calls return early, so the markup is loaded and
        /// the grid looked up only once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/SilverlightApplication2;component/Page.xaml", global::System.UriKind.Relative));
            this.RadGridView1 = ((global::Telerik.Windows.Controls.RadGridView)(this.FindName("RadGridView1")));
        }
    }
}
