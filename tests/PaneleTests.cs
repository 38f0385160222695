/*
 * Builds panels and the employee-data page by setting their properties directly, then opens their
 * views on a context of the Dane session or reads their properties. Each panel filters by the row
 * it is given: an employee's history, a workflow or a sent declaration. The settings test reads
 * the record through two sessions of the same login to show it is one object. The page tests show
 * the page taking its employee from the context when one is set, and else from the signed-in web
 * user.
 */
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;
using dorbenor.kwestionariusze.UI.Extender;
using dorbenor.kwestionariusze.UI.Extender.PulpitKwestionariusze;
using Xunit;

namespace dorbenor.kwestionariusze.UI.Tests
{
    /// <summary>
    /// Employee-card and workflow-form panels, the lists of the whole tables, the settings record
    /// and the portal employee-data page.
    /// </summary>
    public class PaneleTests
    {
        private readonly Dane dane = new Dane();

        [Fact]
        public void EmployeeCardPanelListsOnlyThatEmployeesForms()
        {
            // Both forms share the date, so only the employee, taken from Anna's history, tells
            // them apart.
            var anny = dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Anna, new Date(2024, 1, 1));
            dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Jan, new Date(2024, 1, 1));
            var panel = new KosztPrzychodExtender { Session = dane.Session, Login = dane.Login, PracHistoria = dane.HistoriaAnny };

            Assert.Equal(new Row[] { anny }, panel.View().Open(dane.Kontekst()));
        }

        [Fact]
        public void WorkflowFormPanelFindsTheFormOfItsWorkflow()
        {
            dane.Dodaj(dane.Modul.ZmianyDanych, dane.Anna, Date.Today);
            var jana = dane.Dodaj(dane.Modul.ZmianyDanych, dane.Jan, Date.Today);
            // ZmianaDanych is expected to be the form that points to the given workflow, here
            // Jan's, not Anna's.
            var panel = new WorkflowZmianaDanychOgoleExtender { Context = dane.Kontekst(), Workflow = jana.WFWorkflow };

            Assert.Same(jana, panel.ZmianaDanych);
            // A new workflow that no form points to gives null, and the change is seen on the next
            // read, so the lookup is not kept from the first one.
            panel.Workflow = dane.Workflow();
            Assert.Null(panel.ZmianaDanych);
        }

        [Fact]
        public void SentTextsPanelListsOnlyThatDeclarationsTexts()
        {
            var pierwsza = new SentDeklaracja { Pracownik = dane.Anna };
            var druga = new SentDeklaracja { Pracownik = dane.Anna };
            dane.Modul.SentDeklaracje.AddRow(pierwsza);
            dane.Modul.SentDeklaracje.AddRow(druga);
            // Each declaration gets one text, so the panel must filter by its own declaration and
            // not just list the table.
            var tekst = new SentTextDeklaracja { SentDeklaracja = pierwsza };
            dane.Modul.SentTextDekla.AddRow(tekst);
            dane.Modul.SentTextDekla.AddRow(new SentTextDeklaracja { SentDeklaracja = druga });
            var panel = new SentTextDeklaracjaExtender { Session = dane.Session, SentDeklaracja = pierwsza };

            Assert.Equal(new Row[] { tekst }, panel.View.Open(dane.Kontekst()));
        }

        [Fact]
        public void DefinitionsAndReasonsListEveryRow()
        {
            // Definicja also adds workflow definitions, which this list does not show; the view
            // holds the two questionnaire definitions in the order of adding.
            var definicje = new Row[] { dane.Definicja("K0001"), dane.Definicja("K0002") };
            var przyczyny = new Row[] { new PrzyczynaAkt(), new PrzyczynaAkt() };
            foreach (var przyczyna in przyczyny)
                dane.Modul.PrzyczynyAkt.AddRow(przyczyna);

            Assert.Equal(definicje, new DefKwestionariuszaExtender { Session = dane.Session }.DefinicjeView().Open(dane.Kontekst()));
            Assert.Equal(przyczyny, new PrzyczynaAktExtender { Session = dane.Session }.View().Open(dane.Kontekst()));
        }

        [Fact]
        public void SettingsRecordIsCreatedOnFirstReadAndTheSameAfterThroughAnotherSession()
        {
            var pierwszy = new KwestionaConfigExtender { Session = dane.Session }.KwestionaConfig;
            // A second session of the same login, so the record read there is expected to be the
            // one the first read created, not a new one.
            var drugaSesja = dane.Login.CreateSession(false, false);

            Assert.NotNull(pierwszy);
            Assert.Same(pierwszy, new KwestionaConfigExtender { Session = dane.Session }.KwestionaConfig);
            Assert.Same(pierwszy, new KwestionaConfigExtender { Session = drugaSesja }.KwestionaConfig);
        }

        [Fact]
        public void EmployeeDataPagePutsTheSignedInEmployeeIntoAContextWithNone()
        {
            // The fresh context holds no employee, so the page takes Anna through the signed-in
            // web user.
            var kontekst = dane.Kontekst();
            var strona = new PulpitKwestionariuszeExtender { Context = kontekst };

            Assert.Same(dane.Anna, strona.Pracownik);
            // The page also puts an ActualContext holding this same context into it.
            Assert.True(kontekst.Get(out ActualContext actual));
            Assert.Same(kontekst, actual.Context);
            Assert.Same(dane.HistoriaAnny, strona.PracHistoria);
            // Both the page and its ZmianaDanych part see Anna's history valid on every day.
            Assert.Same(dane.HistoriaAnny, strona.ZmianaDanych.PracHistoria);
        }

        [Fact]
        public void EmployeeDataPageKeepsAnEmployeeAlreadyInTheContextWithTodaysHistory()
        {
            // Jan gets two histories, one of 2001 and one from today on; with Jan set in the
            // context the page keeps him over the signed-in Anna and picks the one valid today.
            dane.Historia(dane.Jan, FromTo.Year(2001));
            var dzisiejsza = dane.Historia(dane.Jan, new FromTo(Date.Today, Date.MaxValue));
            var kontekst = dane.Kontekst();
            kontekst.Set(dane.Jan);
            var strona = new PulpitKwestionariuszeExtender { Context = kontekst };

            Assert.Same(dane.Jan, strona.Pracownik);
            Assert.Same(dzisiejsza, strona.PracHistoria);
        }
    }
}
