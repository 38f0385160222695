/*
 * Holds the period for the Kadry web views and keeps it in this login's saved settings under Key,
 * alongside what KadryNetParams saves itself.
 */
using Soneta.Business;
using Soneta.Kadry.UI.KadryNet;
using Soneta.Types;

namespace dorbenor.kwestionariusze.UI;

public class KwestionariuszNetParams : KadryNetParams
{
    private const string Key = "KwestionariuszNetParams";

    [Caption("Okres")]
    public sealed override FromTo Okres
    {
        // The period lives in the context under the FromTo type key, so any code that reads
        // typeof(FromTo) from this context shares it.
        get => Context.Contains(typeof(FromTo)) ? (FromTo) Context[typeof(FromTo)] : FromTo.Empty;
        set
        {
            Context[typeof(FromTo)] = value;
            // Every assignment is persisted.
            Save();
        }
    }

    public KwestionariuszNetParams(Context context) : base(context)
    {
        // Load puts in what this login saved before, or the current month.
        Load();
    }

    protected sealed override void Load()
    {
        base.Load();
        SetContext(typeof(FromTo),
            Session.Login.Load(this, Key, "Okres", FromTo.Month(Date.Today)));
    }

    protected override void Save()
    {
        base.Save();
        // Only Okres is saved here under Key; base.Save writes the base settings first.
        Session.Login.Save(this, Key, "Okres");
    }
}
