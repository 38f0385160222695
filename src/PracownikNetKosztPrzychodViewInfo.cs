/*
 * Shows the KosztPrzychod rows of PracownikPodstawowy for the period kept in
 * KwestionariuszNetParams. IsVisible allows it only for a web user whose host type is Pracownik or
 * a subtype.
 */
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using dorbenor.kwestionariusze;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI;

public class PracownikNetKosztPrzychodViewInfo : KadryNetViewInfo
{
public PracownikNetKosztPrzychodViewInfo()
{
ResourceName = "PracownikNetKosztPrzychod";
    base.InitContext += InitContext;
    base.CreateView += CreateView;
}

public static bool IsVisible(Context context)
{
    return typeof(Pracownik).IsAssignableFrom(context.Login.WebUserInstance.HostType);
}

private void InitContext(object sender, ContextEventArgs args)
{
    KadryNetViewInfo_InitContext(sender, args);
    args.Context.TryAdd(() => new KwestionariuszNetParams(args.Context));
}

private void CreateView(object sender, CreateViewEventArgs args)
{
    // The base handler runs first; the view it builds is replaced below when parameters are
    // present.
    KadryNetViewInfo_CreateView(sender, args);
        if (!args.Context.Get(out KwestionariuszNetParams pars))
        return;
    
    args.View = ViewCreate(pars);
    // Rows cannot be added or removed through this view.
    args.View.AllowNew = false;
    args.View.AllowRemove = false;
    }

protected View ViewCreate(KwestionariuszNetParams pars)
{
    var module = KwestionariuszModuleModule.GetInstance(pars.Session);
    var cond = RowCondition.Empty;
    // Narrows the list to rows whose Data lies within Okres.
    cond &= new FieldCondition.Contain(nameof(KosztPrzychod.Data), pars.Okres);
    return module.KosztyPrzychod.WgPracownik[PracownikPodstawowy][cond].CreateView();
    }
}
