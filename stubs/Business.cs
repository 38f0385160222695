// Stand-in for the host ERP's API (Soneta.Business), written from this plug-in's calls: not the host.
// One in-memory database per Login; every Session of that login sees the same rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business.App;
using Soneta.Types;

namespace Soneta.Business
{
    public interface ISessionable
    {
        Session Session { get; }
    }

    public interface IRow
    {
        int ID { get; }
    }

    /// <summary>A row of a table; it gets its ID and Session when a table adds it.</summary>
    public abstract class Row : IRow
    {
        public int ID { get; internal set; }
        public Session Session { get; internal set; }
        internal string TableName { get; set; }
    }

    public abstract class GuidedRow : Row
    {
    }

    /// <summary>The rows of one login, table by table.</summary>
    internal class Database
    {
        private readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
        private int lastId;

        public List<Row> Rows(string table)
        {
            if (!tables.TryGetValue(table, out var rows))
                tables[table] = rows = new List<Row>();
            return rows;
        }

        public int NextId() => ++lastId;
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
    }

    /// <summary>A unit of work on the login's database; each module is made once per session.</summary>
    public class Session : ISessionable
    {
        private readonly Dictionary<Type, object> modules = new Dictionary<Type, object>();
        internal Transaction Transaction;

        internal Session(Login login) { Login = login; }

        public Login Login { get; }

        Session ISessionable.Session => this;

        /// <summary>The module of type T, made with this session on first use.</summary>
        public T Get<T>() where T : class
        {
            if (!modules.TryGetValue(typeof(T), out var module))
                modules[typeof(T)] = module = Activator.CreateInstance(typeof(T), this);
            return (T)module;
        }

        /// <summary>The same row, as this session's database holds it.</summary>
        public Row this[Row row] => row == null ? null : Login.Database.Rows(row.TableName).FirstOrDefault(r => r.ID == row.ID);

        /// <summary>Opens a transaction: rows added until Commit are dropped when it is disposed uncommitted.</summary>
        public ITransaction Logout(bool editMode) => Transaction = new Transaction(this);
    }

    internal class Transaction : ITransaction
    {
        private readonly Session session;
        internal readonly List<Row> Added = new List<Row>();

        public Transaction(Session session) { this.session = session; }

        public void Commit() => Added.Clear();

        public void Dispose()
        {
            foreach (var row in Added)
                session.Login.Database.Rows(row.TableName).Remove(row);
            Added.Clear();
            if (session.Transaction == this)
                session.Transaction = null;
        }
    }

    /// <summary>A table of the database, seen through one session.</summary>
    public class Table : IEnumerable
    {
        private readonly string name;

        public Table(Session session, string name)
        {
            Session = session;
            this.name = name;
        }

        public Session Session { get; }

        protected internal IEnumerable<Row> Rows => Session.Login.Database.Rows(name);

        public void AddRow(Row row)
        {
            row.ID = Session.Login.Database.NextId();
            row.Session = Session;
            row.TableName = name;
            Session.Login.Database.Rows(name).Add(row);
            Session.Transaction?.Added.Add(row);
        }

        public View CreateView() => new View(Rows);

        public IEnumerator GetEnumerator() => Rows.ToList().GetEnumerator();
    }

    /// <summary>A table's rows in the order of one of its keys.</summary>
    public class Key<TRow> where TRow : Row
    {
        private readonly Table table;
        private readonly Func<TRow, IComparable> order;

        public Key(Table table, Func<TRow, IComparable> order)
        {
            this.table = table;
            this.order = order;
        }

        protected IEnumerable<TRow> Rows => table.Rows.Cast<TRow>().OrderBy(order);

        public SubTable<TRow> this[RowCondition condition] => new SubTable<TRow>(Rows)[condition];
    }

    /// <summary>A part of a table's rows.</summary>
    public class SubTable : IEnumerable
    {
        protected readonly IEnumerable<Row> rows;

        public SubTable(IEnumerable<Row> rows) { this.rows = rows; }

        public SubTable this[RowCondition condition] => new SubTable(rows.Where(r => condition.IsTrue(r)));

        public View CreateView() => new View(rows);

        public IEnumerator GetEnumerator() => rows.ToList().GetEnumerator();
    }

    public class SubTable<TRow> : SubTable, IEnumerable<TRow> where TRow : Row
    {
        public SubTable(IEnumerable<TRow> rows) : base(rows) { }

        public new SubTable<TRow> this[RowCondition condition] => new SubTable<TRow>(rows.Cast<TRow>().Where(r => condition.IsTrue(r)));

        public new IEnumerator<TRow> GetEnumerator() => rows.Cast<TRow>().ToList().GetEnumerator();
    }

    /// <summary>A test on a row.</summary>
    public abstract class RowCondition
    {
        public static readonly RowCondition Empty = new All();

        protected internal abstract bool IsTrue(Row row);

        public static RowCondition operator &(RowCondition left, RowCondition right) => new And(left, right);

        /// <summary>Follows a dotted path of properties ("Definicja.Nazwa") from the row.</summary>
        protected static object GetValue(object value, string path)
        {
            foreach (var name in path.Split('.'))
                value = value?.GetType().GetProperty(name).GetValue(value);
            return value;
        }

        private class All : RowCondition
        {
            protected internal override bool IsTrue(Row row) => true;
        }

        private class And : RowCondition
        {
            private readonly RowCondition left, right;

            public And(RowCondition left, RowCondition right) { this.left = left; this.right = right; }

            protected internal override bool IsTrue(Row row) => left.IsTrue(row) && right.IsTrue(row);
        }
    }

    public static class FieldCondition
    {
        /// <summary>The row's Date field lies in the period.</summary>
        public class Contain : RowCondition
        {
            private readonly string field;
            private readonly FromTo period;

            public Contain(string field, FromTo period) { this.field = field; this.period = period; }

            protected internal override bool IsTrue(Row row) => GetValue(row, field) is Date date && period.Contains(date);
        }

        /// <summary>The value at the row's dotted path equals the given one.</summary>
        public class Equal : RowCondition
        {
            private readonly string path;
            private readonly object value;

            public Equal(string path, object value) { this.path = path; this.value = value; }

            protected internal override bool IsTrue(Row row) => Equals(GetValue(row, path), value);
        }
    }

    /// <summary>The rows a list shows, in order.</summary>
    public class View : IEnumerable<Row>
    {
        private readonly List<Row> rows;

        public View(IEnumerable<Row> rows) { this.rows = rows.ToList(); }

        public bool AllowNew { get; set; } = true;
        public bool AllowRemove { get; set; } = true;
        public int Count => rows.Count;

        public IEnumerator<Row> GetEnumerator() => rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Values of a UI context, one per type.</summary>
    public class Context : ISessionable
    {
        private readonly Dictionary<Type, object> values = new Dictionary<Type, object>();

        public static Context Empty => new Context();

        public Session Session => (Session)this[typeof(Session)];
        public Login Login => Session?.Login;

        internal IEnumerable<object> Values => values.Values;

        /// <summary>A copy of this context that holds the value under type T.</summary>
        public Context Clone<T>(T value)
        {
            var copy = new Context();
            foreach (var pair in values)
                copy.values[pair.Key] = pair.Value;
            copy.values[typeof(T)] = value;
            return copy;
        }

        public bool Contains(Type type) => values.ContainsKey(type);

        public object this[Type type]
        {
            get => values.TryGetValue(type, out var value) ? value : null;
            set => values[type] = value;
        }

        public void Set(object value) => values[value.GetType()] = value;

        public bool Get<T>(out T value)
        {
            var found = values.TryGetValue(typeof(T), out var stored);
            value = found ? (T)stored : default;
            return found;
        }

        public void TryAdd<T>(Func<T> create)
        {
            if (!Contains(typeof(T)))
                values[typeof(T)] = create();
        }
    }

    /// <summary>An object that keeps its values in a context.</summary>
    public class ContextBase : ISessionable
    {
        public ContextBase(Context context) { Context = context; }

        public Context Context { get; }
        public Session Session => Context.Session;

        public void SetContext(Type type, object value) => Context[type] = value;
    }

    /// <summary>The context a page works in.</summary>
    public class ActualContext
    {
        public ActualContext(Context context) { Context = context; }

        public Context Context { get; }
    }

    /// <summary>Marks a property that the host fills from the context.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute
    {
        public bool Required { get; set; }
    }

    public class ContextEventArgs : EventArgs
    {
        public ContextEventArgs(Context context) { Context = context; }

        public Context Context { get; }
    }

    public class CreateViewEventArgs : EventArgs
    {
        public CreateViewEventArgs(Context context) { Context = context; }

        public Context Context { get; }
        public View View { get; set; }
    }

    public delegate void ContextEventHandler(object sender, ContextEventArgs args);

    public delegate void CreateViewEventHandler(object sender, CreateViewEventArgs args);

    /// <summary>A list that the host shows: it raises InitContext, then CreateView, and reads the View.</summary>
    public class ViewInfo
    {
        public string ResourceName { get; set; }
        public string[] ToolbarContext { get; set; }

        public event ContextEventHandler InitContext;
        public event CreateViewEventHandler CreateView;

        /// <summary>The host opening the list in a context.</summary>
        public View Open(Context context)
        {
            InitContext?.Invoke(this, new ContextEventArgs(context));
            var args = new CreateViewEventArgs(context);
            CreateView?.Invoke(this, args);
            return args.View;
        }

        /// <summary>
        /// The host's toolbar field: an entry "ViewInfoClass+ParamsType.Property" binds when
        /// ViewInfoClass is this list's class and ParamsType names the type, or a base type, of a
        /// params object in the context; then that object's property is set. False when nothing binds.
        /// </summary>
        public bool SetToolbar(Context context, string property, object value)
        {
            foreach (var entry in ToolbarContext ?? new string[0])
            {
                int plus = entry.IndexOf('+'), dot = entry.LastIndexOf('.');
                if (entry.Substring(0, plus) != GetType().Name || entry.Substring(dot + 1) != property)
                    continue;
                var typeName = entry.Substring(plus + 1, dot - plus - 1);
                foreach (var owner in context.Values.Where(v => v != null).ToList())
                    for (var type = owner.GetType(); type != null; type = type.BaseType)
                        if (type.Name == typeName)
                        {
                            owner.GetType().GetProperty(property).SetValue(owner, value);
                            return true;
                        }
            }
            return false;
        }
    }
}
