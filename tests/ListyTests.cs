/*
 * Opens office and portal lists on contexts of one Dane session and compares the rows they show,
 * in order. Office lists are changed through SetToolbar, which names a toolbar field by its
 * caption and is expected to return true when the field binds; opening the list again on that
 * context shows the new filter. Toolbar choices are kept for the login, so a new list on a new
 * context of the same Dane gets them back. Portal lists keep their period in
 * KwestionariuszNetParams and show only the signed-in employee's forms. xUnit makes a new instance
 * for each test, so each test gets its own Dane.
 */
using Soneta.Business;
using Soneta.Types;
using Soneta.Web.Business;
using dorbenor.kwestionariusze.Model;
using Xunit;

namespace dorbenor.kwestionariusze.UI.Tests
{
    /// <summary>
    /// Office lists, their toolbar and remembered filters, and the portal lists.
    /// </summary>
    public class ListyTests
    {
        private readonly Dane dane = new Dane();
        /// <summary>
        /// Read once per test, so all rows and periods of a test agree on the same day.
        /// </summary>
        private readonly Date dzis = Date.Today;

        [Fact]
        public void OfficeListShowsTheToolbarPeriodForAllEmployeesOrThePickedOne()
        {
            var anny = dane.Dodaj(dane.Modul.Zaswiadczenia, dane.Anna, dzis);
            var jana = dane.Dodaj(dane.Modul.Zaswiadczenia, dane.Jan, dzis);
            var dawny = dane.Dodaj(dane.Modul.Zaswiadczenia, dane.Anna, dzis.AddMonths(-12));
            var lista = new ZaswiadczenieViewInfo();
            var kontekst = dane.Kontekst();

            // With no toolbar choice yet the period is the current month, so both forms of today
            // show and dawny, twelve months back, is left out.
            Assert.Equal(new Row[] { anny, jana }, lista.Open(kontekst));
            // Last year's period, e.g. for today 2025-03-10 it runs 2024-01-01..2024-12-31, which
            // holds dawny (2024-03-10) and neither form of today.
            Assert.True(lista.SetToolbar(kontekst, "Okres", FromTo.Year(dzis.Year - 1)));
            Assert.Equal(new Row[] { dawny }, lista.Open(kontekst));
            // Period reset to every day so the employee filter is tested alone; the return value
            // is not checked here.
            lista.SetToolbar(kontekst, "Okres", FromTo.All);
            Assert.True(lista.SetToolbar(kontekst, "Pracownik", dane.Jan));
            Assert.Equal(new Row[] { jana }, lista.Open(kontekst));
        }

        [Theory]
        [InlineData(typeof(DeklaracjaOpiekiViewInfo), nameof(KwestionariuszModuleModule.DeklaracjeOpieki))]
        [InlineData(typeof(KosztPrzychodViewInfo), nameof(KwestionariuszModuleModule.KosztyPrzychod))]
        [InlineData(typeof(NowyPracownikViewInfo), nameof(KwestionariuszModuleModule.NowyPrac))]
        [InlineData(typeof(NowyRachunekViewInfo), nameof(KwestionariuszModuleModule.NowyRach))]
        [InlineData(typeof(OswiadczePrzychodViewInfo), nameof(KwestionariuszModuleModule.OswiadPrzychod))]
        [InlineData(typeof(OswiadczeniePIT2ViewInfo), nameof(KwestionariuszModuleModule.OswiadczPIT2))]
        [InlineData(typeof(OswiadczenieZlecViewInfo), nameof(KwestionariuszModuleModule.OswiadczeniaZlec))]
        [InlineData(typeof(TypRozliczenieViewInfo), nameof(KwestionariuszModuleModule.TypRozliczenia))]
        [InlineData(typeof(UprawnieniaRodzViewInfo), nameof(KwestionariuszModuleModule.UprawnieRodz))]
        [InlineData(typeof(WyrejestrRodzinyViewInfo), nameof(KwestionariuszModuleModule.WyrejestrRodz))]
        [InlineData(typeof(ZaswiadczZatPrzyViewInfo), nameof(KwestionariuszModuleModule.ZaswiadZatPrzy))]
        [InlineData(typeof(ZaswiadczenieViewInfo), nameof(KwestionariuszModuleModule.Zaswiadczenia))]
        [InlineData(typeof(ZaswiadczenieZatViewInfo), nameof(KwestionariuszModuleModule.ZaswiadczeniaZat))]
        [InlineData(typeof(ZgloszenieRodzinyViewInfo), nameof(KwestionariuszModuleModule.ZgloszeniaRodz))]
        [InlineData(typeof(ZmianaDanychViewInfo), nameof(KwestionariuszModuleModule.ZmianyDanych))]
        [InlineData(typeof(ZmianaRachunkuViewInfo), nameof(KwestionariuszModuleModule.ZmianyRachunku))]
        public void EveryOfficeListBuildsTheViewOfItsOwnForms(System.Type lista, string tabela)
        {
            // The row type is taken as the table type's first generic argument, so a form of the
            // right class is made without naming it; a list bound to another table would open
            // empty, since only this table gets a row.
            var table = (Table)typeof(KwestionariuszModuleModule).GetProperty(tabela).GetValue(dane.Modul);
            var row = (Kwestionariusz)System.Activator.CreateInstance(table.GetType().GetGenericArguments()[0]);
            row.Pracownik = dane.Anna;
            row.Data = dzis;
            // Dated today with a closed workflow, so the list's default period of the current
            // month holds it.
            row.WFWorkflow = dane.Workflow();
            table.AddRow(row);

            Assert.Equal(new Row[] { row }, ((ViewInfo)System.Activator.CreateInstance(lista)).Open(dane.Kontekst()));
        }

        [Fact]
        public void OswiadczePrzychodToolbarPeriodBindsAndFilters()
        {
            var dawny = dane.Dodaj(dane.Modul.OswiadPrzychod, dane.Anna, dzis.AddMonths(-12));
            dane.Dodaj(dane.Modul.OswiadPrzychod, dane.Anna, dzis);
            var lista = new OswiadczePrzychodViewInfo();
            var kontekst = dane.Kontekst();
            // Opened once before the toolbar change, so the test covers SetToolbar on a list
            // already opened in this context.
            lista.Open(kontekst);

            Assert.True(lista.SetToolbar(kontekst, "Okres", FromTo.Year(dzis.Year - 1)));
            Assert.Equal(new Row[] { dawny }, lista.Open(kontekst));
        }

        [Fact]
        public void ListWithItsOwnParamsBindsTheToolbarThroughTheBaseParamsType()
        {
            dane.Dodaj(dane.Modul.ZgodyWysylkiDekl, dane.Anna, dzis);
            var jana = dane.Dodaj(dane.Modul.ZgodyWysylkiDekl, dane.Jan, dzis);
            var lista = new ZgodaWysylkiDeklViewInfo();
            var kontekst = dane.Kontekst();
            lista.Open(kontekst);

            // The field is expected to bind even though this list keeps a params type of its own;
            // after it Anna's form drops out.
            Assert.True(lista.SetToolbar(kontekst, "Pracownik", dane.Jan));
            Assert.Equal(new Row[] { jana }, lista.Open(kontekst));
        }

        [Fact]
        public void SentDeklaracjaWithAnEmptyPeriodListsEveryDate()
        {
            // Dated far outside the current month, and neither declaration has a workflow.
            var stara = new SentDeklaracja { Pracownik = dane.Anna, Data = new Date(2001, 2, 3) };
            var nowa = new SentDeklaracja { Pracownik = dane.Jan, Data = dzis };
            dane.Modul.SentDeklaracje.AddRow(nowa);
            dane.Modul.SentDeklaracje.AddRow(stara);
            var lista = new SentDeklaracjaViewInfo();
            var kontekst = dane.Kontekst();

            // The default period of the current month holds only nowa.
            Assert.Equal(new Row[] { nowa }, lista.Open(kontekst));
            // FromTo.Empty runs from the maximum to the minimum date, so by Contains it holds no
            // day, yet this list reads it as no date filter.
            lista.SetToolbar(kontekst, "Okres", FromTo.Empty);
            // Expected in the reverse of the order of adding, stara before nowa.
            Assert.Equal(new Row[] { stara, nowa }, lista.Open(kontekst));
        }

        [Fact]
        public void OfficeListsStartAtTheCurrentMonthAndBringBackTheLoginsToolbarChoice()
        {
            var dzisiejszy = dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Anna, dzis);
            var dawny = dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Jan, new Date(2020, 5, 6));
            // Same employee and date as dawny but in another table, so the last line checks that
            // the choice made on the KosztPrzychod list also reaches the ZgodaWysylkiDekl list.
            var zgoda = dane.Dodaj(dane.Modul.ZgodyWysylkiDekl, dane.Jan, new Date(2020, 5, 6));
            var lista = new KosztPrzychodViewInfo();
            var kontekst = dane.Kontekst();

            Assert.Equal(new Row[] { dzisiejszy }, lista.Open(kontekst));
            lista.SetToolbar(kontekst, "Pracownik", dane.Jan);
            lista.SetToolbar(kontekst, "Okres", FromTo.Year(2020));
            // A new list on a new context of the same login gets back Jan and 2020: dawny, dated
            // 2020-05-06, lies in 2020-01-01..2020-12-31, while dzisiejszy is Anna's.
            Assert.Equal(new Row[] { dawny }, new KosztPrzychodViewInfo().Open(dane.Kontekst()));
            // WParams sets its own defaults after the base has loaded; the login's choice still wins.
            Assert.Equal(new Row[] { zgoda }, new ZgodaWysylkiDeklViewInfo().Open(dane.Kontekst()));
        }

        [Fact]
        public void PortalListStartsAtTheCurrentMonthAndBringsBackTheLoginsPeriod()
        {
            var dzisiejszy = dane.Dodaj(dane.Modul.ZmianyDanych, dane.Anna, dzis);
            var dawny = dane.Dodaj(dane.Modul.ZmianyDanych, dane.Anna, new Date(2020, 5, 6));
            var kontekst = dane.Kontekst();

            // Both forms are Anna's, the signed-in employee; the default period of the current
            // month keeps only today's.
            Assert.Equal(new Row[] { dzisiejszy }, new PracownikNetZmianaDanychViewInfo().Open(kontekst));
            // The params that Open left in this context are read back and their period set; the
            // fresh context on the next line still gets 2020, so the period outlives this context.
            kontekst.Get(out KwestionariuszNetParams pars);
            pars.Okres = FromTo.Year(2020);
            Assert.Equal(new Row[] { dawny }, new PracownikNetZmianaDanychViewInfo().Open(dane.Kontekst()));
        }

        [Fact]
        public void PortalListIsVisibleOnlyForAWebUserHostedByAnEmployee()
        {
            Assert.True(PracownikNetZaswiadczenieViewInfo.IsVisible(dane.Kontekst()));
            dane.Login.WebUserInstance = new WebUser(dane.Operator("operator"));
            // A web user hosted by an operator row instead of an employee hides the list.
            Assert.False(PracownikNetZaswiadczenieViewInfo.IsVisible(dane.Kontekst()));
        }

        [Fact]
        public void PortalListShowsOnlyTheSignedInEmployeesFormsOfThePeriodReadOnly()
        {
            var anny = dane.Dodaj(dane.Modul.ZmianyDanych, dane.Anna, dzis);
            dane.Dodaj(dane.Modul.ZmianyDanych, dane.Anna, dzis.AddMonths(-12));
            dane.Dodaj(dane.Modul.ZmianyDanych, dane.Jan, dzis);

            var view = new PracownikNetZmianaDanychViewInfo().Open(dane.Kontekst());

            // Of three forms only Anna's of today fits both the signed-in employee and the current
            // month.
            Assert.Equal(new Row[] { anny }, view);
            // The portal list is read-only: it allows neither adding nor removing rows.
            Assert.False(view.AllowNew);
            Assert.False(view.AllowRemove);
        }
    }
}
