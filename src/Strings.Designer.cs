namespace dorbenor.kwestionariusze.UI {
    /// <summary>
    ///   Klasa wyszukiwania zasobów ściśle typizowanych itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder
    // klasa za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX i uruchom ponownie narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dorbenor.kwestionariusze.UI.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów przy użyciu tej ściśle typizowanej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string DodZalacznik {
            get {
                return ResourceManager.GetString("DodZalacznik", resourceCulture);
            }
        }
        
        public static string DodZalacznikInfo {
            get {
                return ResourceManager.GetString("DodZalacznikInfo", resourceCulture);
            }
        }
        
        public static string Exc_DefinicjaKwestionariuszaException {
            get {
                return ResourceManager.GetString("Exc_DefinicjaKwestionariuszaException", resourceCulture);
            }
        }
        
        public static string Exc_NIPNumer {
            get {
                return ResourceManager.GetString("Exc_NIPNumer", resourceCulture);
            }
        }
        
        public static string Exc_PeselData {
            get {
                return ResourceManager.GetString("Exc_PeselData", resourceCulture);
            }
        }
        
        public static string Exc_PeselNumer {
            get {
                return ResourceManager.GetString("Exc_PeselNumer", resourceCulture);
            }
        }
        
        public static string Folder_PulpitKwestionariusze {
            get {
                return ResourceManager.GetString("Folder_PulpitKwestionariusze", resourceCulture);
            }
        }
        
        public static string KosztyJedenStos25 {
            get {
                return ResourceManager.GetString("KosztyJedenStos25", resourceCulture);
            }
        }
        
        public static string KosztyJedenStosPracy {
            get {
                return ResourceManager.GetString("KosztyJedenStosPracy", resourceCulture);
            }
        }
        
        public static string KosztyWiecejStos25 {
            get {
                return ResourceManager.GetString("KosztyWiecejStos25", resourceCulture);
            }
        }
        
        public static string KosztyWiecejStosPracy {
            get {
                return ResourceManager.GetString("KosztyWiecejStosPracy", resourceCulture);
            }
        }
        
        public static string Ver_BrakCzlonka {
            get {
                return ResourceManager.GetString("Ver_BrakCzlonka", resourceCulture);
            }
        }
        
        public static string Ver_Czlonek1 {
            get {
                return ResourceManager.GetString("Ver_Czlonek1", resourceCulture);
            }
        }
        
        public static string Ver_Czlonek2 {
            get {
                return ResourceManager.GetString("Ver_Czlonek2", resourceCulture);
            }
        }
        
        public static string Ver_Czlonek3 {
            get {
                return ResourceManager.GetString("Ver_Czlonek3", resourceCulture);
            }
        }
        
        public static string Ver_Czlonek4 {
            get {
                return ResourceManager.GetString("Ver_Czlonek4", resourceCulture);
            }
        }
        
        public static string Ver_Czlonek5 {
            get {
                return ResourceManager.GetString("Ver_Czlonek5", resourceCulture);
            }
        }
        
        public static string Ver_CzlonkiInnyDokNrVeryfik {
            get {
                return ResourceManager.GetString("Ver_CzlonkiInnyDokNrVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_CzlonkiInnyDokVeryfik {
            get {
                return ResourceManager.GetString("Ver_CzlonkiInnyDokVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_CzlonkiPESELnaLiscie {
            get {
                return ResourceManager.GetString("Ver_CzlonkiPESELnaLiscie", resourceCulture);
            }
        }
        
        public static string Ver_CzlonkiVeryfik {
            get {
                return ResourceManager.GetString("Ver_CzlonkiVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_CzlonkiZgloszenie {
            get {
                return ResourceManager.GetString("Ver_CzlonkiZgloszenie", resourceCulture);
            }
        }
        
        public static string Ver_DanePodatSeriaNumerVeryfik {
            get {
                return ResourceManager.GetString("Ver_DanePodatSeriaNumerVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_DanePodatWydanyVeryfik {
            get {
                return ResourceManager.GetString("Ver_DanePodatWydanyVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_DataStartVeryfik {
            get {
                return ResourceManager.GetString("Ver_DataStartVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_DataWyrej {
            get {
                return ResourceManager.GetString("Ver_DataWyrej", resourceCulture);
            }
        }
        
        public static string Ver_Deklaracja {
            get {
                return ResourceManager.GetString("Ver_Deklaracja", resourceCulture);
            }
        }
        
        public static string Ver_DeklaracjaOpieki {
            get {
                return ResourceManager.GetString("Ver_DeklaracjaOpieki", resourceCulture);
            }
        }
        
        public static string Ver_DoData {
            get {
                return ResourceManager.GetString("Ver_DoData", resourceCulture);
            }
        }
        
        public static string Ver_InnyNrVerifier {
            get {
                return ResourceManager.GetString("Ver_InnyNrVerifier", resourceCulture);
            }
        }
        
        public static string Ver_KosztyVer {
            get {
                return ResourceManager.GetString("Ver_KosztyVer", resourceCulture);
            }
        }
        
        public static string Ver_Kwestionariusz {
            get {
                return ResourceManager.GetString("Ver_Kwestionariusz", resourceCulture);
            }
        }
        
        public static string Ver_KwestionariuszDate {
            get {
                return ResourceManager.GetString("Ver_KwestionariuszDate", resourceCulture);
            }
        }
        
        public static string Ver_KwestionariuszOdrzucenie {
            get {
                return ResourceManager.GetString("Ver_KwestionariuszOdrzucenie", resourceCulture);
            }
        }
        
        public static string Ver_MessageCaption {
            get {
                return ResourceManager.GetString("Ver_MessageCaption", resourceCulture);
            }
        }
        
        public static string Ver_NFZ {
            get {
                return ResourceManager.GetString("Ver_NFZ", resourceCulture);
            }
        }
        
        public static string Ver_NIPVeryfik {
            get {
                return ResourceManager.GetString("Ver_NIPVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_NumerBank1Veryfik {
            get {
                return ResourceManager.GetString("Ver_NumerBank1Veryfik", resourceCulture);
            }
        }
        
        public static string Ver_NumerBank2Veryfik {
            get {
                return ResourceManager.GetString("Ver_NumerBank2Veryfik", resourceCulture);
            }
        }
        
        public static string Ver_NumerBankPierwszegoVeryfik {
            get {
                return ResourceManager.GetString("Ver_NumerBankPierwszegoVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_NumerDokuVeryfik {
            get {
                return ResourceManager.GetString("Ver_NumerDokuVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_PeselVeryfik {
            get {
                return ResourceManager.GetString("Ver_PeselVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_PIT2 {
            get {
                return ResourceManager.GetString("Ver_PIT2", resourceCulture);
            }
        }
        
        public static string Ver_RodzajDokuKrajVeryfik {
            get {
                return ResourceManager.GetString("Ver_RodzajDokuKrajVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_RodzajDokuVeryfik {
            get {
                return ResourceManager.GetString("Ver_RodzajDokuVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_TypRozliczenie {
            get {
                return ResourceManager.GetString("Ver_TypRozliczenie", resourceCulture);
            }
        }
        
        public static string Ver_TypRozliczenie_Nieokres {
            get {
                return ResourceManager.GetString("Ver_TypRozliczenie_Nieokres", resourceCulture);
            }
        }
        
        public static string Ver_UrlBezpla {
            get {
                return ResourceManager.GetString("Ver_UrlBezpla", resourceCulture);
            }
        }
        
        public static string Ver_UrlBezplaDo {
            get {
                return ResourceManager.GetString("Ver_UrlBezplaDo", resourceCulture);
            }
        }
        
        public static string Ver_UrlBezplaOd {
            get {
                return ResourceManager.GetString("Ver_UrlBezplaOd", resourceCulture);
            }
        }
        
        public static string Ver_UrlWychDoVeryfik {
            get {
                return ResourceManager.GetString("Ver_UrlWychDoVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_UrlWychOdVeryfik {
            get {
                return ResourceManager.GetString("Ver_UrlWychOdVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_UrlWychVeryfik {
            get {
                return ResourceManager.GetString("Ver_UrlWychVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_UrzadPracyDoDniaVeryfik {
            get {
                return ResourceManager.GetString("Ver_UrzadPracyDoDniaVeryfik", resourceCulture);
            }
        }
        
        public static string Ver_ZlecAgencyjnyJedno {
            get {
                return ResourceManager.GetString("Ver_ZlecAgencyjnyJedno", resourceCulture);
            }
        }
        
        public static string Ver_ZlecAgencyjnyJednoDo {
            get {
                return ResourceManager.GetString("Ver_ZlecAgencyjnyJednoDo", resourceCulture);
            }
        }
        
        public static string Ver_ZlecAgencyjnyJednoOd {
            get {
                return ResourceManager.GetString("Ver_ZlecAgencyjnyJednoOd", resourceCulture);
            }
        }
        
        public static string VerAdres {
            get {
                return ResourceManager.GetString("VerAdres", resourceCulture);
            }
        }
        
        public static string VerCzlonekInnyNumer {
            get {
                return ResourceManager.GetString("VerCzlonekInnyNumer", resourceCulture);
            }
        }
        
        public static string VerCzlonkiDataUro {
            get {
                return ResourceManager.GetString("VerCzlonkiDataUro", resourceCulture);
            }
        }
        
        public static string VerCzlonkiImie {
            get {
                return ResourceManager.GetString("VerCzlonkiImie", resourceCulture);
            }
        }
        
        public static string VerCzlonkiNazwisko {
            get {
                return ResourceManager.GetString("VerCzlonkiNazwisko", resourceCulture);
            }
        }
        
        public static string VerDodKomentarzVeryfik {
            get {
                return ResourceManager.GetString("VerDodKomentarzVeryfik", resourceCulture);
            }
        }
        
        public static string VerStPokrewienstwa {
            get {
                return ResourceManager.GetString("VerStPokrewienstwa", resourceCulture);
            }
        }
    }
}
