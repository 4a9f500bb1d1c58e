// Stand-in for SQLite.CodeFirst's SqliteDropCreateDatabaseWhenModelChanges (the SQLite.CodeFirst
// library is not served on NuGet). It builds the EF6 store model from the builder it is given,
// and when the database holds no tables of that model yet, or was made from another model (its
// hash is kept in the __ModelHistory table), it drops every table, creates the model's tables
// and calls Seed. The SQL is run through the context, so the EF6 provider of its connection
// (System.Data.SQLite.EF6) does the database work.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SQLite.CodeFirst
{
    public class SqliteDropCreateDatabaseWhenModelChanges<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        private const string HistoryTable = "__ModelHistory";
        private readonly DbModelBuilder modelBuilder;

        public SqliteDropCreateDatabaseWhenModelChanges(DbModelBuilder modelBuilder)
        {
            this.modelBuilder = modelBuilder;
        }

        public virtual void InitializeDatabase(TContext context)
        {
            DbModel model = modelBuilder.Build(context.Database.Connection);
            string hash = ModelHash(model);
            string contextName = typeof(TContext).FullName;
            var tables = context.Database.SqlQuery<string>(
                "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'").ToList();
            if (tables.Contains(HistoryTable) && context.Database.SqlQuery<string>(
                    "SELECT Hash FROM \"" + HistoryTable + "\" WHERE Context = @p0", contextName).FirstOrDefault() == hash)
            {
                return;
            }
            foreach (string table in tables)
            {
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, "DROP TABLE IF EXISTS \"" + table.Replace("\"", "\"\"") + "\"");
            }
            foreach (EntitySet set in model.StoreModel.Container.EntitySets)
            {
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, CreateTableSql(set));
            }
            context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction,
                "CREATE TABLE \"" + HistoryTable + "\" (Id INTEGER PRIMARY KEY AUTOINCREMENT, Hash nvarchar NOT NULL, Context nvarchar NOT NULL, CreateDate datetime NOT NULL)");
            context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction,
                "INSERT INTO \"" + HistoryTable + "\" (Hash, Context, CreateDate) VALUES (@p0, @p1, @p2)", hash, contextName, DateTime.Now);
            Seed(context);
            context.SaveChanges();
        }

        protected virtual void Seed(TContext context)
        {
        }

        /// <summary>
        /// Unlike SQLite.CodeFirst, which also writes foreign keys and indexes, this stub creates
        /// only columns and primary keys.
        /// </summary>
        private static string CreateTableSql(EntitySet set)
        {
            var keys = set.ElementType.KeyProperties;
            bool rowIdKey = keys.Count == 1 && keys[0].IsStoreGeneratedIdentity;
            var columns = new List<string>();
            foreach (EdmProperty p in set.ElementType.Properties)
            {
                if (rowIdKey && p == keys[0])
                {
                    columns.Add(Quote(p.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT");
                    continue;
                }
                string type = p.TypeName;
                if (p.MaxLength.HasValue && !p.IsMaxLength)
                {
                    type += "(" + p.MaxLength.Value + ")";
                }
                columns.Add(Quote(p.Name) + " " + type + (p.Nullable ? string.Empty : " NOT NULL"));
            }
            if (!rowIdKey && keys.Count > 0)
            {
                columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => Quote(k.Name))) + ")");
            }
            return "CREATE TABLE " + Quote(set.Table ?? set.Name) + " (" + string.Join(", ", columns) + ")";
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static string ModelHash(DbModel model)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(new StringWriter(text)))
            {
                EdmxWriter.WriteEdmx(model, writer);
            }
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())));
            }
        }
    }
}
