// Stand-in for SQLiteMigrationSqlGenerator of the System.Data.SQLite.EF6.Migrations library (not served on
// NuGet): turns EF6 migration operations into SQLite statements, for the operations SQLite can carry out.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace System.Data.SQLite.EF6.Migrations
{
    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            ProviderManifest = DbConfiguration.DependencyResolver.GetService<DbProviderServices>("System.Data.SQLite").GetProviderManifest(providerManifestToken);
            var operations = migrationOperations.ToList();
            // SQLite can't add a foreign key to an existing table: keys go into the CREATE TABLE of the same batch.
            var foreignKeys = operations.OfType<AddForeignKeyOperation>().ToList();
            var statements = new List<MigrationStatement>();
            foreach (var op in operations)
            {
                foreach (string sql in GenerateSql(op, foreignKeys))
                {
                    statements.Add(new MigrationStatement { Sql = sql });
                }
            }
            return statements;
        }

        private IEnumerable<string> GenerateSql(MigrationOperation op, List<AddForeignKeyOperation> foreignKeys)
        {
            if (op is CreateTableOperation create)
            {
                var lines = create.Columns.Select(c => Column(c, create.PrimaryKey)).ToList();
                if (!create.Columns.Any(c => IsRowIdKey(c, create.PrimaryKey)) && create.PrimaryKey != null)
                {
                    lines.Add("PRIMARY KEY (" + Names(create.PrimaryKey.Columns) + ")");
                }
                foreach (var fk in foreignKeys.Where(f => Name(f.DependentTable) == Name(create.Name)))
                {
                    lines.Add("FOREIGN KEY (" + Names(fk.DependentColumns) + ") REFERENCES " + Quote(Name(fk.PrincipalTable))
                        + " (" + Names(fk.PrincipalColumns) + ")" + (fk.CascadeDelete ? " ON DELETE CASCADE" : ""));
                }
                yield return "CREATE TABLE " + Quote(Name(create.Name)) + " (" + string.Join(", ", lines) + ")";
            }
            else if (op is AddColumnOperation addColumn)
            {
                yield return "ALTER TABLE " + Quote(Name(addColumn.Table)) + " ADD COLUMN " + Column(addColumn.Column, null);
            }
            else if (op is DropColumnOperation dropColumn)
            {
                yield return "ALTER TABLE " + Quote(Name(dropColumn.Table)) + " DROP COLUMN " + Quote(dropColumn.Name);
            }
            else if (op is DropTableOperation dropTable)
            {
                yield return "DROP TABLE " + Quote(Name(dropTable.Name));
            }
            else if (op is CreateIndexOperation createIndex)
            {
                yield return "CREATE " + (createIndex.IsUnique ? "UNIQUE " : "") + "INDEX " + Quote(IndexName(createIndex.Table, createIndex.Name))
                    + " ON " + Quote(Name(createIndex.Table)) + " (" + Names(createIndex.Columns) + ")";
            }
            else if (op is DropIndexOperation dropIndex)
            {
                yield return "DROP INDEX " + Quote(IndexName(dropIndex.Table, dropIndex.Name));
            }
            else if (op is SqlOperation sqlOperation)
            {
                yield return sqlOperation.Sql;
            }
            else if (op is HistoryOperation history)
            {
                foreach (var tree in history.CommandTrees)
                {
                    yield return Dml(tree);
                }
            }
            else if (!(op is AddForeignKeyOperation || op is DropForeignKeyOperation || op is AddPrimaryKeyOperation || op is DropPrimaryKeyOperation))
            {
                throw new NotSupportedException(op.GetType().Name + " is not supported by SQLite");
            }
        }

        private string Column(ColumnModel column, PrimaryKeyOperation primaryKey)
        {
            if (IsRowIdKey(column, primaryKey))
            {
                return Quote(column.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            string sql = Quote(column.Name) + " " + (column.StoreType ?? ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name);
            if (column.IsNullable == false)
            {
                sql += " NOT NULL";
            }
            if (column.DefaultValue != null)
            {
                sql += " DEFAULT " + Literal(column.DefaultValue);
            }
            else if (!string.IsNullOrEmpty(column.DefaultValueSql))
            {
                sql += " DEFAULT (" + column.DefaultValueSql + ")";
            }
            else if (column.IsNullable == false && primaryKey == null)
            {
                // A NOT NULL column added to a table with rows needs a default.
                sql += " DEFAULT " + Literal(column.ClrDefaultValue ?? "");
            }
            return sql;
        }

        private static bool IsRowIdKey(ColumnModel column, PrimaryKeyOperation primaryKey)
        {
            return column.IsIdentity && primaryKey != null && primaryKey.Columns.Count == 1 && primaryKey.Columns[0] == column.Name;
        }

        private static string Dml(DbModificationCommandTree tree)
        {
            string table = Quote(Name(((DbScanExpression)tree.Target.Expression).Target.Table ?? ((DbScanExpression)tree.Target.Expression).Target.Name));
            if (tree is DbInsertCommandTree insert)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                    + ") VALUES (" + string.Join(", ", clauses.Select(c => Literal(((DbConstantExpression)c.Value).Value))) + ")";
            }
            if (tree is DbDeleteCommandTree delete)
            {
                return "DELETE FROM " + table + " WHERE " + Predicate(delete.Predicate);
            }
            throw new NotSupportedException(tree.CommandTreeKind + " history commands are not supported by SQLite");
        }

        private static string Predicate(DbExpression expression)
        {
            if (expression is DbAndExpression and)
            {
                return "(" + Predicate(and.Left) + " AND " + Predicate(and.Right) + ")";
            }
            var comparison = (DbComparisonExpression)expression;
            return Quote(((DbPropertyExpression)comparison.Left).Property.Name) + " = " + Literal(((DbConstantExpression)comparison.Right).Value);
        }

        private static string Literal(object value)
        {
            if (value is string s)
            {
                return "'" + s.Replace("'", "''") + "'";
            }
            if (value is byte[] bytes)
            {
                return "X'" + BitConverter.ToString(bytes).Replace("-", "") + "'";
            }
            if (value is bool b)
            {
                return b ? "1" : "0";
            }
            if (value is DateTime time)
            {
                return "'" + time.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // SQLite has no schemas: "dbo.IdeaPills" is the table IdeaPills.
        private static string Name(string name)
        {
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        // Index names are global in a SQLite file, so they carry their table's name.
        private static string IndexName(string table, string index)
        {
            return Name(table) + "_" + index;
        }

        private static string Names(IEnumerable<string> names)
        {
            return string.Join(", ", names.Select(Quote));
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }
    }
}
