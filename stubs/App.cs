// Stand-in for the host ERP's API (Soneta.Business.App, .Db and .UI), written from this plug-in's
// calls: not the host.
using System.Collections.Generic;
using System.Linq;
using Soneta.Kadry;
using Soneta.Web.Business;

namespace Soneta.Business.App
{
    /// <summary>A signed-in login: it owns one in-memory database and its per-login settings.</summary>
    public class Login
    {
        internal readonly Database Database = new Database();
        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        public IWebUser WebUserInstance { get; set; }

        public Session CreateSession(bool readOnly, bool config) => new Session(this);

        /// <summary>The value stored under key and name, else the owner's current value of property name.</summary>
        public object Load(object owner, string key, string name)
            => Load(owner, key, name, owner.GetType().GetProperty(name).GetValue(owner));

        /// <summary>The value stored under key and name, else the default.</summary>
        public object Load(object owner, string key, string name, object defaultValue)
            => settings.TryGetValue(key + "." + name, out var value) ? value : defaultValue;

        /// <summary>Stores the current value of the owner's property name under key and name.</summary>
        public void Save(object owner, string key, string name)
            => settings[key + "." + name] = owner.GetType().GetProperty(name).GetValue(owner);
    }
}

namespace Soneta.Business.Db
{
    public class Operator : Row
    {
        public string Name { get; set; }
        /// <summary>The employee that signs in as this operator.</summary>
        public Pracownik Pracownik { get; set; }
    }

    public class OperatorTable : Table
    {
        public OperatorTable(Session session) : base(session, "Operators")
        {
            ByName = new ByNameKey(this);
        }

        public ByNameKey ByName { get; }

        public class ByNameKey : Key<Operator>
        {
            public ByNameKey(Table table) : base(table, o => o.Name) { }

            public Operator this[string name] => Rows.FirstOrDefault(o => o.Name == name);
        }
    }

    public class BusinessModule
    {
        public BusinessModule(Session session)
        {
            Operators = new OperatorTable(session);
        }

        public OperatorTable Operators { get; }
    }
}

namespace Soneta.Business.UI
{
    /// <summary>An information box that the host shows to the user.</summary>
    public class MessageBoxInformation
    {
        public MessageBoxInformation(string caption, string text)
        {
            Caption = caption;
            Text = text;
        }

        public string Caption { get; }
        public string Text { get; }
    }
}
