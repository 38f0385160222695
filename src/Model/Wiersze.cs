using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;
using dorbenor.kwestionariusze.enums;

namespace dorbenor.kwestionariusze.Model
{
    /// <summary>
    /// A document of one employee, dated.
    /// </summary>
    public abstract class DokumentPracownika : Row
    {
        public Pracownik Pracownik { get; set; }
        public Date Data { get; set; }
    }

    /// <summary>
    /// A questionnaire that an employee filled in, with the workflow that carries it.
    /// </summary>
    public abstract class Kwestionariusz : DokumentPracownika
    {
        public WFWorkflow WFWorkflow { get; set; }
    }

    public class DeklaracjaOpieki : Kwestionariusz
    {
    }

    public class KosztPrzychod : Kwestionariusz
    {
    }

    public class LuxMed : Kwestionariusz
    {
    }

    public class LuxMedRodzina : Kwestionariusz
    {
    }

    public class NowyPracownik : Kwestionariusz
    {
    }

    public class NowyRachunek : Kwestionariusz
    {
    }

    public class OswiadczePrzychod : Kwestionariusz
    {
    }

    public class OswiadczeniePIT2 : Kwestionariusz
    {
    }

    public class OswiadczenieZlec : Kwestionariusz
    {
    }

    public class TypRozliczenie : Kwestionariusz
    {
    }

    public class UprawnieniaRodz : Kwestionariusz
    {
    }

    public class WyrejestrRodziny : Kwestionariusz
    {
    }

    public class ZaswiadczZatPrzy : Kwestionariusz
    {
    }

    public class Zaswiadczenie : Kwestionariusz
    {
    }

    public class ZaswiadczenieZat : Kwestionariusz
    {
    }

    public class ZgloszenieRodziny : Kwestionariusz
    {
    }

    public class ZgodaWysylkiDekl : Kwestionariusz
    {
    }

    public class ZmianaDanych : Kwestionariusz
    {
    }

    public class ZmianaRachunku : Kwestionariusz
    {
    }

    /// <summary>
    /// A declaration sent to an employee.
    /// </summary>
    public class SentDeklaracja : DokumentPracownika
    {
    }

    /// <summary>
    /// A text of a sent declaration.
    /// </summary>
    public class SentTextDeklaracja : Row
    {
        public SentDeklaracja SentDeklaracja { get; set; }
    }

    /// <summary>
    /// The definition of a questionnaire: its symbol, whether it is blocked, who sees its tile and
    /// the tile's captions.
    /// </summary>
    public class DefKwestionariusza : Row
    {
        public string Symbol { get; set; }
        public bool Zablokowana { get; set; }
        public TypyWidocznosci TypyWidocznosci { get; set; }
        public string NazwaNaKafluPL { get; set; }
        public string NazwaNaKafluEN { get; set; }
    }

    public class PrzyczynaAkt : Row
    {
    }

    /// <summary>
    /// The module's settings record.
    /// </summary>
    public class KwestionaConfig : Row
    {
    }
}
