using IxdaLia.IdeaPills.DB.Model;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxdaLia.IdeaPills.DB
{
    /// <summary>
    /// A table of the local IdeaPills database, read by field names.
    /// </summary>
    public class LocalDBSQLTableBase
    {
        private readonly string tableName;

        public LocalDBSQLTableBase(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// Selects fieldNames (every field when empty; identifiers, where given, name them in the result) of
        /// the rows whose whereFieldNames equal whereFieldVals; the other arguments, when not null, are the
        /// group by, having, order by and limit clauses.
        /// </summary>
        public List<LocalDBSQLRow> QueryDataBy(bool distinct, string[] fieldNames, string[] identifiers, string[] whereFieldNames, string[] whereFieldVals,
            string groupBy, string having, string orderBy, string limit)
        {
            StringBuilder sql = new StringBuilder(distinct ? "select distinct " : "select ");
            // All arrays must be non-null. Identifiers may be shorter than fieldNames:
            // ["a","b","c"] with ["x"] gives "a as x, b, c".
            sql.Append(fieldNames.Length == 0 ? "*" : string.Join(", ", fieldNames.Select((f, i) => i < identifiers.Length ? f + " as " + identifiers[i] : f)));
            sql.Append(" from ").Append(tableName);
            if (whereFieldNames.Length > 0)
            {
                // Placeholders are numbered by position: ["id","type"] gives "id=@p0 and
                // type=@p1".
                sql.Append(" where ").Append(string.Join(" and ", whereFieldNames.Select((f, i) => f + "=@p" + i)));
            }
            AppendClause(sql, " group by ", groupBy);
            AppendClause(sql, " having ", having);
            AppendClause(sql, " order by ", orderBy);
            // The clauses are added in the order SQL requires: group by, having, order by, limit.
            AppendClause(sql, " limit ", limit);

            List<LocalDBSQLRow> rows = new List<LocalDBSQLRow>();
            using (var context = new IdeaPillsDbContext(true))
            {
                var connection = context.Database.Connection;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql.ToString();
                    // whereFieldVals[i] is bound to @p{i}, so it must line up with
                    // whereFieldNames[i].
                    for (int i = 0; i < whereFieldVals.Length; i++)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = whereFieldVals[i];
                        command.Parameters.Add(parameter);
                    }
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Values come in select order, so row indexes follow fieldNames when
                            // fields are named.
                            object[] values = new object[reader.FieldCount];
                            reader.GetValues(values);
                            rows.Add(new LocalDBSQLRow(values));
                        }
                    }
                }
            }
            return rows;
        }

        private static void AppendClause(StringBuilder sql, string keyword, string clause)
        {
            if (!string.IsNullOrEmpty(clause))
            {
                sql.Append(keyword).Append(clause);
            }
        }
    }
}
