using System;

namespace IxdaLia.IdeaPills.DB.Model
{
    /// <summary>
    /// One row read by LocalDBSQLTableBase.QueryDataBy: its field values in the order selected.
    /// </summary>
    public class LocalDBSQLRow
    {
        private readonly object[] values;

        public LocalDBSQLRow(object[] values)
        {
            this.values = values;
        }

        /// <summary>
        /// The value of the field at this index; a database NULL gives null.
        /// </summary>
        public object GetValueOfField(int index)
        {
            object value = values[index];
            return value is DBNull ? null : value;
        }
    }
}
