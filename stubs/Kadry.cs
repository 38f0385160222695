// Stand-in for the host ERP's API (Soneta.Kadry and Soneta.Kalend), written from this plug-in's
// calls: not the host.
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Kalend;
using Soneta.Types;

namespace Soneta.Kadry
{
    public class KadryModule
    {
        public KadryModule(Session session)
        {
            Pracownicy = new PracownikTable(session);
            Historie = new Table(session, "PracHistorie");
            Limity = new Table(session, "LimityNieobecnosci");
        }

        public static KadryModule GetInstance(ISessionable sessionable) => sessionable.Session.Get<KadryModule>();

        public PracownikTable Pracownicy { get; }
        public Table Historie { get; }
        public Table Limity { get; }
    }

    public class PracownikTable : Table
    {
        public PracownikTable(Session session) : base(session, "Pracownicy") { }

        public Pracownik this[int id] => Rows.Cast<Pracownik>().FirstOrDefault(p => p.ID == id);
    }

    public class Pracownik : Row
    {
        public Features Features { get; } = new Features();

        /// <summary>The history record valid on that day.</summary>
        public PracHistoria this[Date date] => KadryModule.GetInstance(Session).Historie.Cast<PracHistoria>().FirstOrDefault(h => h.Pracownik == this && h.Aktualnosc.Contains(date));

        /// <summary>The employee's absence limits.</summary>
        public SubTable Limity => new SubTable(KadryModule.GetInstance(Session).Limity.Cast<LimitNieobecnosci>().Where(l => l.Pracownik == this));
    }

    /// <summary>An employee's data valid over a period.</summary>
    public class PracHistoria : Row
    {
        public Pracownik Pracownik { get; set; }
        public FromTo Aktualnosc { get; set; }
        public Podatki Podatki { get; } = new Podatki();
    }

    public class Podatki
    {
        public decimal UlgaMnoznik { get; set; }
    }

    /// <summary>Named flags of a row.</summary>
    public class Features
    {
        private readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

        public bool this[string name] { set => values[name] = value; }

        public bool GetBool(string name) => values.TryGetValue(name, out var value) && value;
    }
}

namespace Soneta.Kalend
{
    public class DefinicjaLimitu
    {
        public string Nazwa { get; set; }
    }

    /// <summary>A limit of absence days or hours of an employee over a period.</summary>
    public class LimitNieobecnosci : Row
    {
        public Soneta.Kadry.Pracownik Pracownik { get; set; }
        public DefinicjaLimitu Definicja { get; set; }
        public FromTo Okres { get; set; }
    }
}
