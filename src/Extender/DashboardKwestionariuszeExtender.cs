/*
 * Drives a dashboard of questionnaire tiles for the logged-in web user. Each questionnaire gets
 * three members tied to one workflow symbol. An IsVisible property passes the definition found
 * under that symbol to GetWidoczny. A Button method returns the tile caption from
 * GetNazwaNaKafluBySymbol, or a built-in Polish fallback. A New method starts the workflow through
 * StartWf, or returns an information message box when the employee already has an unclosed request
 * of that kind. GetWidoczny compares the definition's visibility type with the category that
 * GetTypPracownika derives from the user's operator. Every member relies on the lazily cached
 * Pracownik resolved from Session, so Session must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.kwestionariusze.Model;

using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Kalend;
using Soneta.Web.Business;
using Soneta.Web.Business.Workers;
using dorbenor.kwestionariusze.enums;
using Soneta.Workflow;
using Soneta.Workflow.Config;

namespace dorbenor.kwestionariusze.UI.Extender
{
    #region DashboardKwestionariuszeExtender
    public class DashboardKwestionariuszeExtender
    {
        /// <summary>
        /// Backing field for the Pracownik property. It stays null until a lookup succeeds, so a
        /// failed lookup is retried on every later access.
        /// </summary>
        private Pracownik pracownik;
        /// <summary>
        /// Every lookup in this class goes through this session: login, web user, modules and
        /// workflow definitions.
        /// </summary>
        [Context]
        public Session Session { get; set; }
        public IEnumerable<WFWorkflow> Workflows { get; set; }
        #region Pracownik
        /// <summary>
        /// Resolves the employee for the current web login once and then reuses the cached row for
        /// the rest of this object's life.
        /// </summary>
        private Pracownik Pracownik
        {
            get
            {
                // The cache is tested against null, so a user who maps to no employee never gets
                // cached and triggers the lookup again on every access.
                if (this.pracownik != null)
                    return this.pracownik;
                KadryModule instance = KadryModule.GetInstance(this.Session);
                IWebUser webUserInstance = this.Session.Login.WebUserInstance;
                // Only hosts whose type is Pracownik or a subclass are looked up. Any other host
                // type, or a missing web user, leaves the result null.
                if (webUserInstance != null && typeof(Pracownik).IsAssignableFrom(webUserInstance.HostType))
                    this.pracownik = instance.Pracownicy[webUserInstance.Host.ID];
                return this.pracownik;
            }
        }
        #endregion
        #region GetTypPracownika()
        /// <summary>
        /// Returns "Pracownik" or "Zleceniobiorca" depending on which named operator the employee's
        /// web worker reports, or "" when it matches none. GetWidoczny compares its result against
        /// these exact strings.
        /// </summary>
        public string GetTypPracownika()
        {
            // A fresh worker is built on each call and given the employee. Its OperatorEnova is
            // the value compared against the named operators below.
            var worker = new PracownikWebUserInfoWorker();
            worker.Pracownik = Pracownik;
            // All ten operators are fetched by name on every call, and GetWidoczny can call this
            // method once per tile.
            var operatorOD = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCemployee"];
            var operatorODCR = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCemployeeCR"];
            var operatorODM = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCmanager"];
            var operatorODZ = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCcontractor"];
            var operatorODS = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCintern"];
            var operatorODK = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCdriver"];
            var operatorODA = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCassistant"];
            var operatorODD = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCdyrektor"];
            var operatorODP = Pracownik.Session.Get<BusinessModule>().Operators.ByName["PWCpartner"];
            var operatorKD = Pracownik.Session.Get<BusinessModule>().Operators.ByName["enovaNetKadryPlace"];

            // Eight of the fetched operators map to "Pracownik" and two to "Zleceniobiorca". For
            // example, an OperatorEnova equal to operatorODS falls through the first test and
            // returns "Zleceniobiorca".
            if (worker.OperatorEnova == operatorOD || worker.OperatorEnova == operatorODCR || worker.OperatorEnova == operatorODM || worker.OperatorEnova == operatorKD || worker.OperatorEnova == operatorODK || worker.OperatorEnova == operatorODA || worker.OperatorEnova == operatorODD || worker.OperatorEnova == operatorODP)
                return "Pracownik";
            else if (worker.OperatorEnova == operatorODZ || worker.OperatorEnova == operatorODS)
                return "Zleceniobiorca";
            else
                return "";
        }
        #endregion
        #region GetWidoczny(dorbenor.kwestionariusze.Model.DefKwestionariusza defKwestionariusza)
        /// <summary>
        /// Decides whether a questionnaire tile is shown. Null and blocked definitions are hidden.
        /// A definition typed All is shown to everyone, including users whose category is "". A
        /// Pracownik or Zleceniobiorca definition is shown only when the user's category has the
        /// same text.
        /// </summary>
        public bool GetWidoczny(dorbenor.kwestionariusze.Model.DefKwestionariusza defKwestionariusza)
        {
            if (defKwestionariusza == null)
                return false;
            if (defKwestionariusza.Zablokowana)
                return false;
            // Because of short-circuiting, GetTypPracownika runs only when the definition's type
            // already matches a branch. Example: a Zleceniobiorca definition and a user who maps
            // to "Pracownik" fail the second test, are not All, and get false.
            if (defKwestionariusza.TypyWidocznosci == TypyWidocznosci.Pracownik && GetTypPracownika() == "Pracownik")
                return true;
            else if (defKwestionariusza.TypyWidocznosci == TypyWidocznosci.Zleceniobiorca && GetTypPracownika() == "Zleceniobiorca")
                return true;
            else if (defKwestionariusza.TypyWidocznosci == TypyWidocznosci.All)
                return true;
            else
                return false;
        }
        #endregion
        #region StartWf(string symbol)
        /// <summary>
        /// Starts the workflow whose definition has this symbol. The definition is found in the
        /// main session. A new session is created from the same login, and an empty context is
        /// cloned onto it. The definition is then re-read through the new session before its start
        /// point and that context are handed to StartProcessUI. The UI object returned is passed
        /// straight back to the dashboard.
        /// </summary>
        private object StartWf(string symbol)
        {
            WFDefinition definicja = Session.GetWorkflow().WFDefs.WgSymbolu[symbol];
            Session nestedSession = Session.Login.CreateSession(false, false);
            Soneta.Business.Context context = Soneta.Business.Context.Empty.Clone<Session>(nestedSession);
            return TaskDefinitionExtender.StartProcessUI(((WFDefinition)nestedSession[definicja]).GetStartPoint(), null, context);
        }
        #endregion
        #region GetNazwaNaKafluBySymbol(string symbol)
        /// <summary>
        /// Returns the tile caption configured on the questionnaire definition: the PL field when
        /// the worker's UI culture is pl-PL, the EN field otherwise. A null field becomes "", which
        /// every Button method treats as a signal to use its own default text.
        /// </summary>
        private string GetNazwaNaKafluBySymbol(string symbol)
        {
            var worker = new PracownikWebUserInfoWorker();
            worker.Pracownik = Pracownik;
            var moduleKw = Session.GetKwestionariuszModule();
            // The test is an exact name match, so any culture other than "pl-PL" takes the EN
            // branch. For example, an "en-US" user with a null EN field gets "" and sees the
            // Polish fallback caption.
            if (worker.UICulture.Name == "pl-PL")
            {
                if (moduleKw.DefKwestionary.WgSymbol[symbol].NazwaNaKafluPL != null)
                    return moduleKw.DefKwestionary.WgSymbol[symbol].NazwaNaKafluPL;
                else
                    return "";
            }
            if (moduleKw.DefKwestionary.WgSymbol[symbol].NazwaNaKafluEN != null)
                return moduleKw.DefKwestionary.WgSymbol[symbol].NazwaNaKafluEN;
            else
                return "";
        }
        #endregion
        #region NewKosztPrzychod()
        /// <summary>
        /// Starts workflow K0001 only when none of the employee's KosztyPrzychod records has an
        /// unclosed workflow. One or more open records return the generic "request already pending"
        /// message box instead. Most New methods below follow this same pattern with their own
        /// collection and symbol.
        /// </summary>
        public object NewKosztPrzychod()
        {
            // Every record of the employee is loaded and each one's WFWorkflow is read, so each
            // record is expected to carry a workflow.
            if (!Session.GetKwestionariuszModule().KosztyPrzychod.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0001");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        /// <summary>
        /// Reads the K0001 definition and defers to GetWidoczny. The same symbol must be used in
        /// NewKosztPrzychod and KosztPrzychodButton for the tile to stay consistent.
        /// </summary>
        public bool IsVisibleKosztPrzychod
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0001"];
                return GetWidoczny(defKwestionariusza);
            }
        }

        /// <summary>
        /// The configured caption is looked up twice: once to test for "" and once to return it. A
        /// non-empty configured name always replaces the hard-coded default.
        /// </summary>
        public string KosztPrzychodButton()
        {
            if (GetNazwaNaKafluBySymbol("K0001") != "")
                return GetNazwaNaKafluBySymbol("K0001");
            else
                return "Zmiana kosztów uzyskania przychodów";
        }
        #endregion
        #region NewZaswiadczenie()
        public object NewZaswiadczenie()
        {
            // Open requests are counted only in the Zaswiadczenia collection, so pending requests
            // of other questionnaire kinds do not block K0002.
            if (!Session.GetKwestionariuszModule().Zaswiadczenia.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0002");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZaswiadczenie
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0002"];
                return GetWidoczny(defKwestionariusza);
            }
        }

        public string ZaswiadczenieButton()
        {
            if (GetNazwaNaKafluBySymbol("K0002") != "")
                return GetNazwaNaKafluBySymbol("K0002");
            else
                return "Zaświadczenie o zarobkach";
        }
        #endregion
        #region NewZgloszenieRodziny()
        public object NewZgloszenieRodziny()
        {
            // Uses the ZgloszeniaRodz collection. An open request here does not block the separate
            // deregistration tile, which checks WyrejestrRodz.
            if (!Session.GetKwestionariuszModule().ZgloszeniaRodz.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0003");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZgloszenieRodziny
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0003"];
                return GetWidoczny(defKwestionariusza);
            }
        }

        public string ZgloszenieRodzinyButton()
        {
            if (GetNazwaNaKafluBySymbol("K0003") != "")
                return GetNazwaNaKafluBySymbol("K0003");
            else
                return "Zgłoszenie członka rodziny do ZUS";
        }
        #endregion
        #region NewZmianaRachunku()
        public object NewZmianaRachunku()
        {
            if (!Session.GetKwestionariuszModule().ZmianyRachunku.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0004");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZmianaRachunku
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0004"];
                // The K0004 tile additionally requires the RachunekBankowy feature to be true.
                // IsVisibleNowyRachunek requires the same feature to be false, so these two tiles
                // are never visible at the same time.
                bool czyRachBan = Pracownik.Features.GetBool("RachunekBankowy");
                return czyRachBan && GetWidoczny(defKwestionariusza);
            }
        }

        public string ZmianaRachunkuButton()
        {
            if (GetNazwaNaKafluBySymbol("K0004") != "")
                return GetNazwaNaKafluBySymbol("K0004");
            else
                return "Zmiana rachunku bankowego";
        }
        #endregion
        #region NewZmianaDanych()
        public object NewZmianaDanych()
        {
            if (!Session.GetKwestionariuszModule().ZmianyDanych.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0005");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZmianaDanych
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0005"];
                // K0005 is offered only when the Zatrudniony feature is true.
                // IsVisibleNowyPracownik uses the negation, so at most one of these two tiles
                // shows.
                var czyPracownikZatrudniony = Pracownik.Features.GetBool("Zatrudniony");
                return czyPracownikZatrudniony && GetWidoczny(defKwestionariusza);
            }
        }

        public string ZmianaDanychButton()
        {
            if (GetNazwaNaKafluBySymbol("K0005") != "")
                return GetNazwaNaKafluBySymbol("K0005");
            else
                return "Aktualizacja danych pracownika";
        }
        #endregion
        #region NewOswiadczenieZlec()
        public object NewOswiadczenieZlec()
        {
            if (!Session.GetKwestionariuszModule().OswiadczeniaZlec.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0006");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleOswiadczenieZlec
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0006"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string OswiadczenieZlecButton()
        {
            if (GetNazwaNaKafluBySymbol("K0006") != "")
                return GetNazwaNaKafluBySymbol("K0006");
            else
                return "Oświadczenie dla zleceniobiorcy";
        }
        #endregion
        #region NewDeklaracjaOpieki()
        /// <summary>
        /// Adds a limit check to the usual open-request check. Child-care limits are matched by
        /// exact definition name, once for days and once for hours.
        /// </summary>
        public object NewDeklaracjaOpieki()
        {
            RowCondition cond1 = new FieldCondition.Equal("Definicja.Nazwa", "Opieka nad zdrowym dzieckiem (dni)");
            // Counts limits whose period ends in the current year and has already started by
            // today. A limit running across the whole current year counts as 1. A limit that
            // starts next month is not counted.
            int iloscOpiekDni = Pracownik.Limity[cond1].Cast<LimitNieobecnosci>().Where(l => l.Okres.To.Year == Date.Today.Year && l.Okres.From <= Date.Today).Count();
            RowCondition cond2 = new FieldCondition.Equal("Definicja.Nazwa", "Opieka nad zdrowym dzieckiem (godz.)");
            int iloscOpiekGodz = Pracownik.Limity[cond2].Cast<LimitNieobecnosci>().Where(l => l.Okres.To.Year == Date.Today.Year && l.Okres.From <= Date.Today).Count();

            // The open-request test comes first, so a pending declaration yields the generic
            // message even when limits exist. K0007 starts only when both counts are 0. Any
            // existing limit produces the Ver_DeklaracjaOpieki message instead.
            if (Session.GetKwestionariuszModule().DeklaracjeOpieki.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
            else if (iloscOpiekDni < 1 && iloscOpiekGodz < 1)
                return StartWf("K0007");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_DeklaracjaOpieki);
        }

        public bool IsVisibleDeklaracjaOpieki
        {
            get
            {
                // Visibility ignores the limit counts. The tile can be shown and still refuse to
                // start when clicked.
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0007"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string DeklaracjaOpiekiButton()
        {
            if (GetNazwaNaKafluBySymbol("K0007") != "")
                return GetNazwaNaKafluBySymbol("K0007");
            else
                return "Deklaracja opieki nad dzieckiem";
        }
        #endregion
        #region NewLuxMedRodzina()
        public object NewLuxMedRodzina()
        {
            if (!Session.GetKwestionariuszModule().LuxMedsRodzina.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0008");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleLuxMedRodzina
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0008"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string LuxMedRodzinaButton()
        {
            if (GetNazwaNaKafluBySymbol("K0008") != "")
                return GetNazwaNaKafluBySymbol("K0008");
            else
                return "Lux med rodzina";
        }
        #endregion
        #region NewLuxMed()
        public object NewLuxMed()
        {
            if (!Session.GetKwestionariuszModule().LuxMeds.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0009");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleLuxMed
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0009"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string LuxMedButton()
        {
            if (GetNazwaNaKafluBySymbol("K0009") != "")
                return GetNazwaNaKafluBySymbol("K0009");
            else
                return "Lux med";
        }
        #endregion
        #region NewTypRozliczenie()
        public object NewTypRozliczenie()
        {
            if (!Session.GetKwestionariuszModule().TypRozliczenia.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0010");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleTypRozliczenie
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0010"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string TypRozliczenieButton()
        {
            if (GetNazwaNaKafluBySymbol("K0010") != "")
                return GetNazwaNaKafluBySymbol("K0010");
            else
                return "Zmiana typu progu podatkowego";
        }
        #endregion
        #region NewZaswiadczenieZat()
        /// <summary>
        /// Uses the ZaswiadczeniaZat collection and symbol K0011, separate from K0002, so the two
        /// certificate requests do not block each other.
        /// </summary>
        public object NewZaswiadczenieZat()
        {
            if (!Session.GetKwestionariuszModule().ZaswiadczeniaZat.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0011");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZaswiadczenieZat
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0011"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string ZaswiadczenieZatButton()
        {
            if (GetNazwaNaKafluBySymbol("K0011") != "")
                return GetNazwaNaKafluBySymbol("K0011");
            else
                return "Zaświadczenie o zatrudnieniu";
        }
        #endregion
        #region NewZaswiadczenieZatPrzy()
        public object NewZaswiadczenieZatPrzy()
        {
            // This tile uses symbol K0018 even though it sits between K0011 and K0012 in the file.
            // All three members of the tile must use the same symbol.
            if (!Session.GetKwestionariuszModule().ZaswiadZatPrzy.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0018");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleZaswiadczenieZatPrzy
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0018"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string ZaswiadczenieZatPrzyButton()
        {
            if (GetNazwaNaKafluBySymbol("K0018") != "")
                return GetNazwaNaKafluBySymbol("K0018");
            else
                return "Zaświadczenie o zatrudnieniu (przywilej korzyści)";
        }
        #endregion
        #region NewWyrejestrRodziny()
        public object NewWyrejestrRodziny()
        {
            // Checks WyrejestrRodz, a collection distinct from ZgloszeniaRodz, so an open
            // registration does not prevent starting a deregistration.
            if (!Session.GetKwestionariuszModule().WyrejestrRodz.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0012");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleWyrejestrRodziny
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0012"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string WyrejestrRodzinyButton()
        {
            if (GetNazwaNaKafluBySymbol("K0012") != "")
                return GetNazwaNaKafluBySymbol("K0012");
            else
                return "Wyrejestrowanie członka rodziny z ZUS";
        }
        #endregion
        #region NewOswiadczePrzychod()
        public object NewOswiadczePrzychod()
        {
            if (!Session.GetKwestionariuszModule().OswiadPrzychod.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0013");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleOswiadczePrzychod
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0013"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string OswiadczePrzychodButton()
        {
            if (GetNazwaNaKafluBySymbol("K0013") != "")
                return GetNazwaNaKafluBySymbol("K0013");
            else
                return "Oświadczenie o osiągniętym przychodzie";
        }
        #endregion
        #region NewOswiadczeniePIT2()
        /// <summary>
        /// Refuses before any workflow lookup when the employee's UlgaMnoznik equals 1 either today
        /// or one month ahead. For example, on the 15th it checks the 15th of this month and of the
        /// next. Only after both reads differ from 1 does the usual open-request check run.
        /// </summary>
        public object NewOswiadczeniePIT2()
        {
            // The data is read twice through the employee's date indexer. A value of 1 on either
            // date is enough to return the Ver_PIT2 message.
            if (Pracownik[Date.Today].Podatki.UlgaMnoznik == 1 || Pracownik[Date.Today.AddMonths(1)].Podatki.UlgaMnoznik == 1)
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_PIT2);

            if (!Session.GetKwestionariuszModule().OswiadczPIT2.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0014");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleOswiadczeniePIT2
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0014"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string OswiadczeniePIT2Button()
        {
            if (GetNazwaNaKafluBySymbol("K0014") != "")
                return GetNazwaNaKafluBySymbol("K0014");
            else
                return "Oświadczenie PIT-2";
        }
        #endregion
        #region NewNowyRachunek()
        public object NewNowyRachunek()
        {
            if (!Session.GetKwestionariuszModule().NowyRach.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0015");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleNowyRachunek
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0015"];
                // The inverse of IsVisibleZmianaRachunku: K0015 appears only when RachunekBankowy
                // is false.
                bool czyRachBan = Pracownik.Features.GetBool("RachunekBankowy");
                return !czyRachBan && GetWidoczny(defKwestionariusza);
            }
        }

        public string NowyRachunekButton()
        {
            if (GetNazwaNaKafluBySymbol("K0015") != "")
                return GetNazwaNaKafluBySymbol("K0015");
            else
                return "Nowy rachunek bankowy";
        }
        #endregion
        #region NewUprawnieniaRodz()
        public object NewUprawnieniaRodz()
        {
            // Uses the UprawnieRodz collection and symbol K0016, following the generic
            // open-request pattern.
            if (!Session.GetKwestionariuszModule().UprawnieRodz.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0016");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleUprawnieniaRodz
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0016"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        public string UprawnieniaRodzButton()
        {
            if (GetNazwaNaKafluBySymbol("K0016") != "")
                return GetNazwaNaKafluBySymbol("K0016");
            else
                return "Oświadczenie pracownika będącego rodzicem";
        }
        #endregion

        #region NewNowyPracownik()
        public object NewNowyPracownik()
        {
            if (!Session.GetKwestionariuszModule().NowyPrac.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0017");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        public bool IsVisibleNowyPracownik
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0017"];
                // Offered only when Zatrudniony is false, the complement of the K0005 tile's
                // condition.
                bool czyPracownikZatrudniony = Pracownik.Features.GetBool("Zatrudniony");
                return !czyPracownikZatrudniony && GetWidoczny(defKwestionariusza);
            }
        }

        public string NowyPracownikButton()
        {
            if (GetNazwaNaKafluBySymbol("K0017") != "")
                return GetNazwaNaKafluBySymbol("K0017");
            else
                return "Nowy pracownik";
        }
        #endregion
        #region NewZgodaWysylkiDekl
        /// <summary>
        /// The open-request check reads the employee's ZgodyWysylkiDekl records before it starts
        /// workflow K0019.
        /// </summary>
        public object NewZgodaWysylkiDekl()
        {
            if (!Session.GetKwestionariuszModule().ZgodyWysylkiDekl.WgPracownik[Pracownik].ToList().Where(x => x.WFWorkflow.IsClosed == false).ToList().Any())
                return StartWf("K0019");
            else
                return new MessageBoxInformation(Strings.Ver_MessageCaption, Strings.Ver_Kwestionariusz);
        }

        /// <summary>
        /// Visibility depends on the K0019 definition and the user's category alone, with no
        /// feature test.
        /// </summary>
        public bool IsVisibleZgodaWysylkiDekl
        {
            get
            {
                var defKwestionariusza = Session.GetKwestionariuszModule().DefKwestionary.WgSymbol["K0019"];
                return (GetWidoczny(defKwestionariusza));
            }
        }

        /// <summary>
        /// The default caption is used whenever the K0019 definition has no caption in the user's
        /// language.
        /// </summary>
        public string ZgodaWysylkiDeklButton()
        {
            if (GetNazwaNaKafluBySymbol("K0019") != "")
                return GetNazwaNaKafluBySymbol("K0019");
            else
                return "Zgoda na przesłanie PIT-11/ZUS IMIR na prywatny adres e-mail";
        }
        #endregion
    }
    #endregion
}
