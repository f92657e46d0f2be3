// Stand-in for the ComponentOne data-table library: System.Data does the work.
using System;

namespace C1.Silverlight.Data {
    public class DataTable : System.Data.DataTable {
    }

    public class DataColumn : System.Data.DataColumn {
        public DataColumn(string columnName, Type dataType) : base(columnName, dataType) {
        }
    }
}
