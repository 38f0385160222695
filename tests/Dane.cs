/*
 * Builds the data each test starts from: one login and its session, two employees in the staff
 * table, a history of Anna valid on every day, and a web user hosted by Anna, so the portal and
 * dashboard code treat her as signed in. Each helper adds one row to a table of the session and
 * returns it, so a test can change it afterwards. Dodaj gives each form a workflow of its own,
 * closed unless the test asks otherwise, and Definicja adds a workflow definition under the same
 * symbol as the questionnaire definition.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Web.Business;
using Soneta.Workflow;
using Soneta.Workflow.Config;
using dorbenor.kwestionariusze.Model;
using dorbenor.kwestionariusze.enums;

namespace dorbenor.kwestionariusze.UI.Tests
{
    /// <summary>
    /// A login's database as the host would hold it: two employees, Anna signed in to the portal.
    /// </summary>
    public class Dane
    {
        public readonly Login Login = new Login();
        public readonly Session Session;
        public readonly Pracownik Anna = new Pracownik();
        public readonly Pracownik Jan = new Pracownik();
        public readonly PracHistoria HistoriaAnny;

        public Dane()
        {
            // Created before any row is added, since Kadry and Modul below resolve their tables
            // from this session on every access.
            Session = Login.CreateSession(false, false);
            Kadry.Pracownicy.AddRow(Anna);
            Kadry.Pracownicy.AddRow(Jan);
            // Runs from the minimum to the maximum date, so a lookup of Anna's history on any day
            // finds this row.
            HistoriaAnny = Historia(Anna, FromTo.All);
            Login.WebUserInstance = new WebUser(Anna);
        }

        public KadryModule Kadry => KadryModule.GetInstance(Session);
        public KwestionariuszModuleModule Modul => KwestionariuszModuleModule.GetInstance(Session);

        public Context Kontekst() => Context.Empty.Clone(Session);

        public PracHistoria Historia(Pracownik pracownik, FromTo aktualnosc)
        {
            var historia = new PracHistoria { Pracownik = pracownik, Aktualnosc = aktualnosc };
            Kadry.Historie.AddRow(historia);
            return historia;
        }

        /// <summary>
        /// Closed by default, so a form counts as finished unless the test passes false.
        /// </summary>
        public WFWorkflow Workflow(bool zamkniety = true)
        {
            var workflow = new WFWorkflow { IsClosed = zamkniety };
            Session.GetWorkflow().WFWorkflows.AddRow(workflow);
            return workflow;
        }

        /// <summary>
        /// Example: Dodaj(Modul.KosztyPrzychod, Anna, today, zamkniety: false) adds a form of Anna
        /// dated today whose workflow is still open.
        /// </summary>
        public T Dodaj<T>(KwestionariuszTable<T> tabela, Pracownik pracownik, Date data, bool zamkniety = true) where T : Kwestionariusz, new()
        {
            var row = new T { Pracownik = pracownik, Data = data, WFWorkflow = Workflow(zamkniety) };
            tabela.AddRow(row);
            return row;
        }

        /// <summary>A questionnaire definition with the workflow definition of the same symbol.</summary>
        public DefKwestionariusza Definicja(string symbol, TypyWidocznosci typ = TypyWidocznosci.All)
        {
            var definicja = new DefKwestionariusza { Symbol = symbol, TypyWidocznosci = typ };
            Modul.DefKwestionary.AddRow(definicja);
            Session.GetWorkflow().WFDefs.AddRow(new WFDefinition { Symbol = symbol });
            return definicja;
        }

        public Operator Operator(string name, Pracownik pracownik = null)
        {
            // With no employee given, the operator is linked to none.
            var row = new Operator { Name = name, Pracownik = pracownik };
            Session.Get<BusinessModule>().Operators.AddRow(row);
            return row;
        }
    }
}
