/*
 * Checks the signed-in employee's dashboard tiles: whether each shows, what caption it has, and
 * what starting a form returns. Each test builds a Dane with Anna signed in and a dashboard bound
 * to its session, then adds only the definitions, operators, forms, limits or histories it needs.
 * A start returns either an information message, checked by Komunikat, or a new workflow, checked
 * by Rozpoczety. Definitions are added under the symbols each New method is paired with, e.g.
 * K0001 for NewKosztPrzychod and K0019 for NewZgodaWysylkiDekl.
 */
using System.Globalization;
using Soneta.Business.UI;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.kwestionariusze.UI.Extender;
using dorbenor.kwestionariusze.enums;
using Xunit;

namespace dorbenor.kwestionariusze.UI.Tests
{
    /// <summary>
    /// The dashboard tiles of the signed-in employee: visibility, captions and starting a form.
    /// </summary>
    public class PulpitTests
    {
        /// <summary>
        /// New for each test, so each starts with no definition, operator or form.
        /// </summary>
        private readonly Dane dane = new Dane();
        private readonly DashboardKwestionariuszeExtender pulpit;

        public PulpitTests()
        {
            pulpit = new DashboardKwestionariuszeExtender { Session = dane.Session };
        }

        private static void Komunikat(string tekst, object wynik)
        {
            // Passes only for an information message with the shared caption and exactly the given
            // text.
            var komunikat = Assert.IsType<MessageBoxInformation>(wynik);
            // An empty expected text fails, so two empty strings cannot count as a match.
            Assert.False(string.IsNullOrEmpty(tekst));
            Assert.Equal(Strings.Ver_MessageCaption, komunikat.Caption);
            Assert.Equal(tekst, komunikat.Text);
        }

        private void Rozpoczety(string symbol, object wynik)
        {
            // A started form is an open workflow of the definition with the given symbol, held in
            // a session other than the test's.
            var workflow = Assert.IsType<WFWorkflow>(wynik);
            Assert.Equal(symbol, workflow.Definition.Symbol);
            Assert.False(workflow.IsClosed);
            Assert.NotSame(dane.Session, workflow.Session);
        }

        [Fact]
        public void TileIsHiddenWithoutADefinitionOrWhenBlocked()
        {
            // First with no definition K0009 at all; then with one that exists but is blocked, the
            // tile stays hidden too.
            Assert.False(pulpit.IsVisibleLuxMed);
            dane.Definicja("K0009").Zablokowana = true;
            Assert.False(pulpit.IsVisibleLuxMed);
        }

        [Theory]
        [InlineData("PWCmanager", TypyWidocznosci.Pracownik, true)]
        [InlineData("PWCcontractor", TypyWidocznosci.Pracownik, false)]
        [InlineData("PWCintern", TypyWidocznosci.Zleceniobiorca, true)]
        [InlineData("enovaNetKadryPlace", TypyWidocznosci.Zleceniobiorca, false)]
        [InlineData("inny", TypyWidocznosci.Pracownik, false)]
        [InlineData("inny", TypyWidocznosci.All, true)]
        public void TileFitsTheWorkerTypeOfTheEmployeesOperator(string operatorAnny, TypyWidocznosci typ, bool widoczny)
        {
            // Six operators are added and only the one named operatorAnny is linked to Anna, so
            // the tile depends on that operator's name. Per the data, PWCmanager fits a definition
            // for Pracownik and PWCcontractor does not; a name outside the set shows the tile only
            // for All.
            foreach (var name in new[] { "PWCemployee", "PWCmanager", "PWCcontractor", "PWCintern", "enovaNetKadryPlace", "inny" })
                dane.Operator(name, name == operatorAnny ? dane.Anna : null);
            dane.Definicja("K0010", typ);

            Assert.Equal(widoczny, pulpit.IsVisibleTypRozliczenie);
        }

        [Fact]
        public void BankAccountAndEmploymentFeaturesShowOneTileOfEachPair()
        {
            // One definition for each of the four tiles; with neither feature set each new tile
            // shows and its change tile hides, and setting both features flips each pair.
            foreach (var symbol in new[] { "K0004", "K0005", "K0015", "K0017" })
                dane.Definicja(symbol);

            Assert.False(pulpit.IsVisibleZmianaRachunku);
            Assert.True(pulpit.IsVisibleNowyRachunek);
            Assert.False(pulpit.IsVisibleZmianaDanych);
            Assert.True(pulpit.IsVisibleNowyPracownik);
            dane.Anna.Features["RachunekBankowy"] = true;
            dane.Anna.Features["Zatrudniony"] = true;
            Assert.True(pulpit.IsVisibleZmianaRachunku);
            Assert.False(pulpit.IsVisibleNowyRachunek);
            Assert.True(pulpit.IsVisibleZmianaDanych);
            Assert.False(pulpit.IsVisibleNowyPracownik);
        }

        [Fact]
        public void CaptionFollowsTheUICultureElseTheBuiltInOne()
        {
            var definicja = dane.Definicja("K0002");
            var kultura = CultureInfo.CurrentUICulture;
            // The UI culture is changed for this thread and put back in finally, so later tests
            // keep the one they had.
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("pl-PL");
                // With no names set on the definition, the caption built in for pl-PL shows.
                Assert.Equal("Zaświadczenie o zarobkach", pulpit.ZaswiadczenieButton());
                definicja.NazwaNaKafluPL = "PL";
                definicja.NazwaNaKafluEN = "EN";
                Assert.Equal("PL", pulpit.ZaswiadczenieButton());
                CultureInfo.CurrentUICulture = new CultureInfo("en-GB");
                // Once both names are set, en-GB gets the EN name and pl-PL the PL one.
                Assert.Equal("EN", pulpit.ZaswiadczenieButton());
            }
            finally
            {
                CultureInfo.CurrentUICulture = kultura;
            }
        }

        [Fact]
        public void NewFormIsRefusedWithAnOpenRequestAndStartedInANewSessionWithOnlyClosedOnes()
        {
            dane.Definicja("K0001");
            dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Anna, Date.Today);
            var otwarty = dane.Dodaj(dane.Modul.KosztyPrzychod, dane.Anna, Date.Today, zamkniety: false);

            // One of Anna's two forms still has an open workflow, so a new one is refused; the
            // closed one alone would not block.
            Komunikat(Strings.Ver_Kwestionariusz, pulpit.NewKosztPrzychod());
            otwarty.WFWorkflow.IsClosed = true;
            Rozpoczety("K0001", pulpit.NewKosztPrzychod());
        }

        [Fact]
        public void ConsentTileChecksItsOwnOpenRequests()
        {
            dane.Definicja("K0019");
            dane.Dodaj(dane.Modul.NowyPrac, dane.Anna, Date.Today, zamkniety: false);
            // An open form of another table does not block this tile; only an open
            // ZgodaWysylkiDekl form of Anna does.
            Rozpoczety("K0019", pulpit.NewZgodaWysylkiDekl());

            dane.Dodaj(dane.Modul.ZgodyWysylkiDekl, dane.Anna, Date.Today, zamkniety: false);
            Komunikat(Strings.Ver_Kwestionariusz, pulpit.NewZgodaWysylkiDekl());
        }

        [Fact]
        public void CareDeclarationIsRefusedWhenACareLimitOfThisYearHasBegun()
        {
            dane.Definicja("K0007");
            var limit = new LimitNieobecnosci
            {
                Pracownik = dane.Anna,
                Definicja = new DefinicjaLimitu { Nazwa = "Opieka nad zdrowym dzieckiem (godz.)" },
                Okres = new FromTo(Date.Today.AddMonths(1), Date.Today.AddMonths(1))
            };
            dane.Kadry.Limity.AddRow(limit);
            // The limit's one day lies a month ahead, so it has not begun and the form starts. For
            // today 2025-03-10 it is 2025-04-10, still in this year.
            Rozpoczety("K0007", pulpit.NewDeklaracjaOpieki());

            // The whole current year holds today, so the limit has begun and the form is refused.
            limit.Okres = FromTo.Year(Date.Today.Year);
            Komunikat(Strings.Ver_DeklaracjaOpieki, pulpit.NewDeklaracjaOpieki());
        }

        [Fact]
        public void Pit2IsRefusedWhenTheReliefAppliesTodayOrNextMonth()
        {
            dane.Definicja("K0014");
            // Anna's first history now ends today and the next begins a month ahead, e.g.
            // ..2025-03-10 and 2025-04-10.., so together they cover today and next month.
            dane.HistoriaAnny.Aktualnosc = new FromTo(Date.MinValue, Date.Today);
            var nastepna = dane.Historia(dane.Anna, new FromTo(Date.Today.AddMonths(1), Date.MaxValue));
            Rozpoczety("K0014", pulpit.NewOswiadczeniePIT2());

            // Relief in next month's history is enough to refuse, and so, after it is cleared, is
            // relief in today's.
            nastepna.Podatki.UlgaMnoznik = 1;
            Komunikat(Strings.Ver_PIT2, pulpit.NewOswiadczeniePIT2());
            nastepna.Podatki.UlgaMnoznik = 0;
            dane.HistoriaAnny.Podatki.UlgaMnoznik = 1;
            Komunikat(Strings.Ver_PIT2, pulpit.NewOswiadczeniePIT2());
        }
    }
}
