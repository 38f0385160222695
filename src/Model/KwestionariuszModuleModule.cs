/*
 * Gathers the plug-in's tables for one session: nineteen questionnaire tables of one row type
 * each, the sent-declaration tables, the definitions and two tables without keys. Session.Get
 * makes the module once per session, and each table object holds only that session and a name.
 * Rows are looked up by that name in the login's database on each access, so a table built by
 * another session with the same name sees the same rows.
 */
using Soneta.Business;

namespace dorbenor.kwestionariusze.Model
{
    /// <summary>
    /// The questionnaires' tables. Their rows live in the login's database, so a row added through
    /// one session is found through every other session of that login.
    /// </summary>
    public class KwestionariuszModuleModule
    {
        /// <summary>
        /// Session.Get builds the module through Activator.CreateInstance with the session as the
        /// only argument, so this constructor must keep exactly that signature. Nothing is stored
        /// in the database here: it creates a table's row list the first time that name is asked
        /// for.
        /// </summary>
        public KwestionariuszModuleModule(Session session)
        {
            // Each table's name is nameof its property, and that name is the database key;
            // renaming a property therefore points it at a different, empty row list, and two
            // properties with the same name would share rows.
            DeklaracjeOpieki = new KwestionariuszTable<DeklaracjaOpieki>(session, nameof(DeklaracjeOpieki));
            KosztyPrzychod = new KwestionariuszTable<KosztPrzychod>(session, nameof(KosztyPrzychod));
            LuxMeds = new KwestionariuszTable<LuxMed>(session, nameof(LuxMeds));
            LuxMedsRodzina = new KwestionariuszTable<LuxMedRodzina>(session, nameof(LuxMedsRodzina));
            NowyPrac = new KwestionariuszTable<NowyPracownik>(session, nameof(NowyPrac));
            NowyRach = new KwestionariuszTable<NowyRachunek>(session, nameof(NowyRach));
            OswiadPrzychod = new KwestionariuszTable<OswiadczePrzychod>(session, nameof(OswiadPrzychod));
            OswiadczPIT2 = new KwestionariuszTable<OswiadczeniePIT2>(session, nameof(OswiadczPIT2));
            OswiadczeniaZlec = new KwestionariuszTable<OswiadczenieZlec>(session, nameof(OswiadczeniaZlec));
            TypRozliczenia = new KwestionariuszTable<TypRozliczenie>(session, nameof(TypRozliczenia));
            UprawnieRodz = new KwestionariuszTable<UprawnieniaRodz>(session, nameof(UprawnieRodz));
            WyrejestrRodz = new KwestionariuszTable<WyrejestrRodziny>(session, nameof(WyrejestrRodz));
            ZaswiadZatPrzy = new KwestionariuszTable<ZaswiadczZatPrzy>(session, nameof(ZaswiadZatPrzy));
            Zaswiadczenia = new KwestionariuszTable<Zaswiadczenie>(session, nameof(Zaswiadczenia));
            ZaswiadczeniaZat = new KwestionariuszTable<ZaswiadczenieZat>(session, nameof(ZaswiadczeniaZat));
            ZgloszeniaRodz = new KwestionariuszTable<ZgloszenieRodziny>(session, nameof(ZgloszeniaRodz));
            ZgodyWysylkiDekl = new KwestionariuszTable<ZgodaWysylkiDekl>(session, nameof(ZgodyWysylkiDekl));
            ZmianyDanych = new KwestionariuszTable<ZmianaDanych>(session, nameof(ZmianyDanych));
            ZmianyRachunku = new KwestionariuszTable<ZmianaRachunku>(session, nameof(ZmianyRachunku));
            SentDeklaracje = new SentDeklaracjaTable(session, nameof(SentDeklaracje));
            SentTextDekla = new SentTextDeklaracjaTable(session, nameof(SentTextDekla));
            DefKwestionary = new DefKwestionariuszaTable(session, nameof(DefKwestionary));
            // Plain tables with no keys: they accept rows of any type, and nothing here checks
            // what is added.
            PrzyczynyAkt = new Table(session, nameof(PrzyczynyAkt));
            KwestConfig = new Table(session, nameof(KwestConfig));
        }

        /// <summary>
        /// Any ISessionable works, for example a Context, whose Session is whatever it holds under
        /// typeof(Session); a context without a session gives null and the call throws. Two calls
        /// on the same session return the same instance.
        /// </summary>
        public static KwestionariuszModuleModule GetInstance(ISessionable sessionable) => sessionable.Session.Get<KwestionariuszModuleModule>();

        public KwestionariuszTable<DeklaracjaOpieki> DeklaracjeOpieki { get; }
        public KwestionariuszTable<KosztPrzychod> KosztyPrzychod { get; }
        public KwestionariuszTable<LuxMed> LuxMeds { get; }
        public KwestionariuszTable<LuxMedRodzina> LuxMedsRodzina { get; }
        public KwestionariuszTable<NowyPracownik> NowyPrac { get; }
        public KwestionariuszTable<NowyRachunek> NowyRach { get; }
        public KwestionariuszTable<OswiadczePrzychod> OswiadPrzychod { get; }
        public KwestionariuszTable<OswiadczeniePIT2> OswiadczPIT2 { get; }
        public KwestionariuszTable<OswiadczenieZlec> OswiadczeniaZlec { get; }
        public KwestionariuszTable<TypRozliczenie> TypRozliczenia { get; }
        public KwestionariuszTable<UprawnieniaRodz> UprawnieRodz { get; }
        public KwestionariuszTable<WyrejestrRodziny> WyrejestrRodz { get; }
        public KwestionariuszTable<ZaswiadczZatPrzy> ZaswiadZatPrzy { get; }
        public KwestionariuszTable<Zaswiadczenie> Zaswiadczenia { get; }
        public KwestionariuszTable<ZaswiadczenieZat> ZaswiadczeniaZat { get; }
        public KwestionariuszTable<ZgloszenieRodziny> ZgloszeniaRodz { get; }
        public KwestionariuszTable<ZgodaWysylkiDekl> ZgodyWysylkiDekl { get; }
        public KwestionariuszTable<ZmianaDanych> ZmianyDanych { get; }
        public KwestionariuszTable<ZmianaRachunku> ZmianyRachunku { get; }
        public SentDeklaracjaTable SentDeklaracje { get; }
        public SentTextDeklaracjaTable SentTextDekla { get; }
        /// <summary>
        /// Definitions are found by their Symbol through the WgSymbol key.
        /// </summary>
        public DefKwestionariuszaTable DefKwestionary { get; }
        public Table PrzyczynyAkt { get; }
        public Table KwestConfig { get; }
    }

    public static class KwestionariuszModuleExtensions
    {
        /// <summary>
        /// Same result as GetInstance, callable on a Session directly.
        /// </summary>
        public static KwestionariuszModuleModule GetKwestionariuszModule(this Session session) => KwestionariuszModuleModule.GetInstance(session);
    }
}
