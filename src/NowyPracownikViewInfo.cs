/*
 * Shows NowyPracownik rows for the period and optional employee held in a
 * KwestionariuszViewParams. InitContext adds the parameters when the context lacks them, and
 * CreateView passes them to ViewCreate to build the view.
 */
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Business.UI;
using dorbenor.kwestionariusze;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI;

public class NowyPracownikViewInfo : ViewInfo
{
    public NowyPracownikViewInfo()
    {
        ResourceName = "NowyPracownik";
        // Binds the toolbar to the parameters' Okres and Pracownik, named as
        // class+parameters.member, e.g. NowyPracownikViewInfo+KwestionariuszViewParams.Pracownik.
        ToolbarContext = new[] {$"{nameof(NowyPracownikViewInfo)}+{nameof(KwestionariuszViewParams)}.{nameof(KwestionariuszViewParams.Okres)}", $"{nameof(NowyPracownikViewInfo)}+{nameof(KwestionariuszViewParams)}.{nameof(KwestionariuszViewParams.Pracownik)}"};
        base.InitContext += InitContext;
        base.CreateView += CreateView;
    }
    
    private void InitContext(object sender, ContextEventArgs args)
    {
        if (!args.Context.Contains(typeof(KwestionariuszViewParams)))
            args.Context.Set(new KwestionariuszViewParams(args.Context));
    }

    private void CreateView(object sender, CreateViewEventArgs args)
    {
        // Without parameters, no view is set.
        if (!args.Context.Get(out KwestionariuszViewParams pars))
            return;
        
        args.View = ViewCreate(pars);
    }

    protected View ViewCreate(KwestionariuszViewParams pars)
    {
        var module = KwestionariuszModuleModule.GetInstance(pars.Session);
        var cond = RowCondition.Empty;
        cond &= new FieldCondition.Contain(nameof(NowyPracownik.Data), pars.Okres);
        // With Pracownik set, WgPracownik selects that employee's rows; otherwise WgWFWorkflow
        // lists everyone's. Both stay within the Okres filter.
        return pars.Pracownik != null ? module.NowyPrac.WgPracownik[pars.Pracownik][cond].CreateView() 
                                      : module.NowyPrac.WgWFWorkflow[cond].CreateView();
    }
}
