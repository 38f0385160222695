// The host's part, played on the stand-in in stubs/: it makes a login's in-memory database with a
// little data, then makes the plug-in's classes, fills their [Context] properties and opens their
// lists as the host would, and prints what they give.
using System;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Web.Business;
using Soneta.Workflow;
using Soneta.Workflow.Config;
using dorbenor.kwestionariusze.Model;
using dorbenor.kwestionariusze.UI;
using dorbenor.kwestionariusze.UI.Extender;

// Every table below is reached through this one session, so all rows land in the login's single
// in-memory database. The local functions Workflow, Wiersz and Drukuj add workflows and print
// rows, and the four numbered steps then read the data back, each relying on rows added before it.
var login = new Login();
var session = login.CreateSession(false, false);
var kadry = KadryModule.GetInstance(session);
var modul = KwestionariuszModuleModule.GetInstance(session);
var workflow = session.GetWorkflow();

// Two employees: the first is the signed-in web user.
var anna = new Pracownik();
var jan = new Pracownik();
// IDs come from one counter for the whole login, so they are unique across all tables, not per
// table.
kadry.Pracownicy.AddRow(anna);
kadry.Pracownicy.AddRow(jan);
anna.Features["Zatrudniony"] = true;
anna.Features["RachunekBankowy"] = true;
var historia = new PracHistoria { Pracownik = anna, Aktualnosc = FromTo.All };
kadry.Historie.AddRow(historia);
session.Get<BusinessModule>().Operators.AddRow(new Operator { Name = "PWCemployee", Pracownik = anna });
login.WebUserInstance = new WebUser(anna);

// The 19 definitions and their workflow definitions.
for (int i = 1; i <= 19; i++)
{
    // The format gives K0001 to K0019, and only the second definition gets a Polish tile caption.
    var symbol = $"K{i:0000}";
    modul.DefKwestionary.AddRow(new DefKwestionariusza { Symbol = symbol, NazwaNaKafluPL = i == 2 ? "Zaświadczenie o dochodach" : null });
    workflow.WFDefs.AddRow(new WFDefinition { Symbol = symbol });
}

// Adds a workflow for the definition with the given symbol, so the symbol must be one of those
// added in the loop above.
WFWorkflow Workflow(string symbol, bool zamkniety)
{
    var wf = new WFWorkflow { Definition = workflow.WFDefs.WgSymbolu[symbol], IsClosed = zamkniety };
    workflow.WFWorkflows.AddRow(wf);
    return wf;
}

var dzis = Date.Today;
modul.KosztyPrzychod.AddRow(new KosztPrzychod { Pracownik = anna, Data = dzis, WFWorkflow = Workflow("K0001", true) });
var otwarty = Workflow("K0005", false);
modul.ZmianyDanych.AddRow(new ZmianaDanych { Pracownik = anna, Data = dzis, WFWorkflow = otwarty });
// Three certificates: two for anna, one of them dated twelve months back, and one for jan, so the
// period and employee filters in step 2 give different counts.
modul.Zaswiadczenia.AddRow(new Zaswiadczenie { Pracownik = anna, Data = dzis, WFWorkflow = Workflow("K0002", true) });
modul.Zaswiadczenia.AddRow(new Zaswiadczenie { Pracownik = jan, Data = dzis, WFWorkflow = Workflow("K0002", true) });
modul.Zaswiadczenia.AddRow(new Zaswiadczenie { Pracownik = anna, Data = dzis.AddMonths(-12), WFWorkflow = Workflow("K0002", true) });

string Wiersz(Row row) => row is DokumentPracownika d
    ? $"{row.GetType().Name} #{row.ID}: pracownik #{d.Pracownik.ID}, data {d.Data}"
    : $"{row.GetType().Name} #{row.ID}";

void Drukuj(string tytul, View view)
{
    Console.WriteLine($"{tytul}: {view.Count} wiersz(e)");
    foreach (var row in view)
        Console.WriteLine("    " + Wiersz(row));
}

Console.WriteLine("1. Pulpit");
var pulpit = new DashboardKwestionariuszeExtender { Session = session };
// Each public method named New plus a form, for example NewKosztPrzychod, needs a matching
// IsVisibleKosztPrzychod property and KosztPrzychodButton method; if either is missing, reflection
// returns null and the next call throws.
foreach (var nowy in typeof(DashboardKwestionariuszeExtender).GetMethods().Where(m => m.Name.StartsWith("New")))
{
    var forma = nowy.Name.Substring(3);
    var widoczny = typeof(DashboardKwestionariuszeExtender).GetProperty("IsVisible" + forma).GetValue(pulpit);
    var napis = typeof(DashboardKwestionariuszeExtender).GetMethod(forma + "Button").Invoke(pulpit, null);
    Console.WriteLine($"  {forma}: widoczny {widoczny}, \"{napis}\"");
}
// The casts assume the result types these two methods return here; any other type throws
// InvalidCastException.
var start = (WFWorkflow)pulpit.NewKosztPrzychod();
Console.WriteLine($"  NewKosztPrzychod(): workflow #{start.ID} {start.Definition.Symbol} rozpoczęty");
var odmowa = (Soneta.Business.UI.MessageBoxInformation)pulpit.NewZmianaDanych();
Console.WriteLine($"  NewZmianaDanych(): {odmowa.Caption}: {odmowa.Text}");

Console.WriteLine("2. Listy");
var lista = new ZaswiadczenieViewInfo();
// Context.Empty makes a new context each time, and Clone stores the session under typeof(Session),
// where Context.Session reads it.
var kontekst = Context.Empty.Clone(session);
Drukuj("  Zaswiadczenie, bieżący miesiąc", lista.Open(kontekst));
// SetToolbar searches the objects kontekst already holds, so it can only bind after the first Open
// has run InitContext on this same context; it returns false when nothing binds.
lista.SetToolbar(kontekst, "Okres", FromTo.Year(dzis.Year - 1));
Drukuj($"  Zaswiadczenie, okres {FromTo.Year(dzis.Year - 1)}", lista.Open(kontekst));
// The period is widened again first, so the employee filter alone decides the third list.
lista.SetToolbar(kontekst, "Okres", FromTo.All);
lista.SetToolbar(kontekst, "Pracownik", jan);
Drukuj($"  Zaswiadczenie, pracownik #{jan.ID}", lista.Open(kontekst));
Drukuj("  PracownikNetZaswiadczenie", new PracownikNetZaswiadczenieViewInfo().Open(Context.Empty.Clone(session)));

Console.WriteLine("3. Panele");
var karta = new KosztPrzychodExtender { Session = session, Login = login, PracHistoria = historia };
Drukuj("  KosztPrzychodExtender", karta.View().Open(Context.Empty.Clone(session)));
var formularz = new WorkflowZmianaDanychOgoleExtender { Context = Context.Empty.Clone(session), Workflow = otwarty };
Console.WriteLine($"  WorkflowZmianaDanychOgoleExtender: {Wiersz(formularz.ZmianaDanych)}");

Console.WriteLine("4. Ustawienia");
var ustawienia = new KwestionaConfigExtender { Session = session, Login = login };
// Read twice so the printed IDs show whether the second read gives the same record.
Console.WriteLine($"  pierwszy odczyt: KwestionaConfig #{ustawienia.KwestionaConfig.ID}");
Console.WriteLine($"  drugi odczyt: KwestionaConfig #{ustawienia.KwestionaConfig.ID}");
