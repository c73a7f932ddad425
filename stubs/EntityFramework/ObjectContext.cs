// Stand-in for Entity Framework 4's ObjectContext API (System.Data.Entity), whose models do not load
// under Debian's Mono: only the members that LibEntity uses. Each entity set is read from and written
// to the table of the same name, through the ADO.NET provider that the EntityClient connection string
// names; an entity's columns are its [EdmScalarProperty] properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Linq;
using System.Reflection;

namespace System.Data.EntityClient
{
    public class EntityConnection
    {
        public EntityConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }
    }
}

namespace System.Data.Objects
{
    public class ObjectContext
    {
        private readonly DbProviderFactory factory;
        private readonly string providerConnectionString;
        private readonly List<KeyValuePair<string, object>> added = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// "name=X" reads the connection string X from the configuration; the EntityClient string gives
        /// "provider" and "provider connection string".
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            if (builder.ContainsKey("name"))
                builder.ConnectionString = ConfigurationManager.ConnectionStrings[(string)builder["name"]].ConnectionString;
            factory = DbProviderFactories.GetFactory((string)builder["provider"]);
            providerConnectionString = (string)builder["provider connection string"];
        }

        public ObjectContext(EntityConnection connection, string defaultContainerName)
            : this(connection.ConnectionString, defaultContainerName)
        {
        }

        /// <summary>Only an entity set's name, such as "[Clienti]", is understood.</summary>
        public ObjectQuery<T> CreateQuery<T>(string queryString)
        {
            return new ObjectQuery<T>(this, queryString.Trim('[', ']'));
        }

        /// <summary>The object is inserted on the next SaveChanges.</summary>
        public void AddObject(string entitySetName, object entity)
        {
            added.Add(new KeyValuePair<string, object>(entitySetName, entity));
        }

        /// <summary>Inserts the objects added since the last call; returns how many rows were written.</summary>
        public int SaveChanges()
        {
            int count = 0;
            using (var conn = Open())
            {
                foreach (var pair in added)
                {
                    var columns = Columns(pair.Value.GetType());
                    var cmd = conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO [" + pair.Key + "] (" + string.Join(", ", columns.Select(p => "[" + p.Name + "]"))
                        + ") VALUES (" + string.Join(", ", columns.Select(p => "@" + p.Name)) + ")";
                    foreach (var p in columns)
                    {
                        var param = cmd.CreateParameter();
                        param.ParameterName = "@" + p.Name;
                        param.Value = p.GetValue(pair.Value) ?? DBNull.Value;
                        cmd.Parameters.Add(param);
                    }
                    count += cmd.ExecuteNonQuery();
                }
            }
            added.Clear();
            return count;
        }

        internal DbConnection Open()
        {
            var conn = factory.CreateConnection();
            conn.ConnectionString = providerConnectionString;
            conn.Open();
            return conn;
        }

        internal static PropertyInfo[] Columns(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(DataClasses.EdmScalarPropertyAttribute), true)).ToArray();
        }
    }

    /// <summary>Every enumeration reads the entity set's table anew.</summary>
    public class ObjectQuery<T> : IEnumerable<T>
    {
        private readonly ObjectContext context;
        private readonly string entitySetName;

        internal ObjectQuery(ObjectContext context, string entitySetName)
        {
            this.context = context;
            this.entitySetName = entitySetName;
        }

        public IEnumerator<T> GetEnumerator()
        {
            var columns = ObjectContext.Columns(typeof(T));
            using (var conn = context.Open())
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT " + string.Join(", ", columns.Select(p => "[" + p.Name + "]")) + " FROM [" + entitySetName + "]";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var entity = Activator.CreateInstance<T>();
                        for (int i = 0; i < columns.Length; i++)
                            columns[i].SetValue(entity, reader.IsDBNull(i) ? null : reader.GetValue(i));
                        yield return entity;
                    }
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace System.Data.Objects.DataClasses
{
    public abstract class StructuralObject
    {
        protected static int SetValidValue(int value)
        {
            return value;
        }

        protected static string SetValidValue(string value, bool isNullable)
        {
            if (value == null && !isNullable)
                throw new ConstraintException("This property cannot be set to a null value.");
            return value;
        }
    }

    /// <summary>The stand-in tracks no changes but additions, so the reports are not kept.</summary>
    public abstract class EntityObject : StructuralObject
    {
        protected void ReportPropertyChanging(string property)
        {
        }

        protected void ReportPropertyChanged(string property)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; } = true;
    }
}
