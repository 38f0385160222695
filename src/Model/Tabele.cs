/*
 * Adds lookup keys to the module's tables. A key keeps no index: each use reads the login's
 * current rows for the table, sorts them by the key's order and filters them, so rows added
 * through any session show up, and each lookup walks the whole table. The indexers compare rows by
 * reference and hand back either a SubTable, whose filter runs when it is enumerated, or the first
 * match or null.
 */
using System.Linq;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Workflow;

namespace dorbenor.kwestionariusze.Model
{
    /// <summary>
    /// The questionnaires of one form type.
    /// </summary>
    public class KwestionariuszTable<TRow> : Table where TRow : Kwestionariusz
    {
        public KwestionariuszTable(Session session, string name) : base(session, name)
        {
            WgPracownik = new WgPracownikKey<TRow>(this);
            WgWFWorkflow = new WgWFWorkflowKey<TRow>(this);
        }

        public WgPracownikKey<TRow> WgPracownik { get; }
        public WgWFWorkflowKey<TRow> WgWFWorkflow { get; }
    }

    public class SentDeklaracjaTable : Table
    {
        public SentDeklaracjaTable(Session session, string name) : base(session, name)
        {
            WgPracownik = new WgPracownikKey<SentDeklaracja>(this);
            WgData = new Key<SentDeklaracja>(this, r => r.Data);
        }

        public WgPracownikKey<SentDeklaracja> WgPracownik { get; }
        public Key<SentDeklaracja> WgData { get; }
    }

    public class SentTextDeklaracjaTable : Table
    {
        public SentTextDeklaracjaTable(Session session, string name) : base(session, name)
        {
            WgSentDeklaracja = new WgSentDeklaracjaKey(this);
        }

        public WgSentDeklaracjaKey WgSentDeklaracja { get; }
    }

    public class DefKwestionariuszaTable : Table
    {
        public DefKwestionariuszaTable(Session session, string name) : base(session, name)
        {
            WgSymbol = new WgSymbolKey(this);
        }

        public WgSymbolKey WgSymbol { get; }
    }

    /// <summary>
    /// Documents by employee, in order of their date.
    /// </summary>
    public class WgPracownikKey<TRow> : Key<TRow> where TRow : DokumentPracownika
    {
        /// <summary>
        /// Orders by Data, so an employee's documents come oldest first; OrderBy is stable, so
        /// equal dates keep the order in which rows were added.
        /// </summary>
        public WgPracownikKey(Table table) : base(table, r => r.Data) { }

        public SubTable<TRow> this[Pracownik pracownik] => new SubTable<TRow>(Rows.Where(r => r.Pracownik == pracownik));
    }

    /// <summary>
    /// Questionnaires by workflow.
    /// </summary>
    public class WgWFWorkflowKey<TRow> : Key<TRow> where TRow : Kwestionariusz
    {
        /// <summary>
        /// Rows without a workflow sort as 0, ahead of every real ID, since IDs start at 1.
        /// </summary>
        public WgWFWorkflowKey(Table table) : base(table, r => r.WFWorkflow == null ? 0 : r.WFWorkflow.ID) { }

        /// <summary>
        /// The questionnaire of the workflow, or null.
        /// </summary>
        public TRow this[WFWorkflow workflow] => Rows.FirstOrDefault(r => r.WFWorkflow == workflow);
    }

    public class WgSentDeklaracjaKey : Key<SentTextDeklaracja>
    {
        /// <summary>
        /// Ordering by ID gives the order in which texts were added.
        /// </summary>
        public WgSentDeklaracjaKey(Table table) : base(table, r => r.ID) { }

        public SubTable<SentTextDeklaracja> this[SentDeklaracja sentDeklaracja] => new SubTable<SentTextDeklaracja>(Rows.Where(r => r.SentDeklaracja == sentDeklaracja));
    }

    public class WgSymbolKey : Key<DefKwestionariusza>
    {
        /// <summary>
        /// Symbols sort with string's own CompareTo; if two definitions share a symbol, the indexer
        /// below returns the one added first.
        /// </summary>
        public WgSymbolKey(Table table) : base(table, r => r.Symbol) { }

        /// <summary>
        /// The definition of the symbol, or null.
        /// </summary>
        public DefKwestionariusza this[string symbol] => Rows.FirstOrDefault(r => r.Symbol == symbol);
    }
}
