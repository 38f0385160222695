/*
 * Carries the period and employee for the list views in the context, keyed by their types. Both
 * are mirrored into this login's saved settings under Key.
 */
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;

namespace dorbenor.kwestionariusze.UI;

public class KwestionariuszViewParams : ContextBase
{
    private const string Key = "KwestionariuszViewParams";

    [Caption("Okres")]
    public FromTo Okres
    {
        get => Context.Contains(typeof(FromTo)) ? (FromTo) Context[typeof(FromTo)] : FromTo.Empty;
        set
        {
            Context[typeof(FromTo)] = value;
            // Any change writes both values back, not just this one.
            Save();
        }
    }
    
    [Caption("Pracownik")]
    public Pracownik Pracownik
    {
        // Falls back to null, which the list views read as all employees.
        get => Context.Contains(typeof(Pracownik)) ? (Pracownik) Context[typeof(Pracownik)] : null;
        set
        {
            Context[typeof(Pracownik)] = value;
            Save();
        }
    }

    public KwestionariuszViewParams(Context context) : base(context)
    {
        // The defaults (the current month and no employee) go into the context unsaved, so Load
        // brings back what this login saved before.
        SetContext(typeof(FromTo), (FromTo) Date.Today.ToYearMonth());
        SetContext(typeof(Pracownik), null);
        Load();
    }
    
    protected void Load()
    {
        // Both entries are loaded under the same Key that Save writes, using the names Okres and
        // Pracownik.
        SetContext(typeof(FromTo),
            Session.Login.Load(this, Key, "Okres"));

        SetContext(typeof(Pracownik),
            Session.Login.Load(this, Key, "Pracownik"));
    }

    protected void Save()
    {
        Session.Login.Save(this, Key, "Okres");
        Session.Login.Save(this, Key, "Pracownik");
    }
}
