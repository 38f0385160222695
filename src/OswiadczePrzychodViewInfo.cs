/*
 * Builds list views of the module's OswiadPrzychod rows for a desktop host and a web host. In both
 * classes the constructor hooks InitContext, which stores a parameter object in the context, and
 * CreateView, which reads it back and passes it to ViewCreate. ViewCreate keeps rows whose Data
 * lies in the chosen period. It then narrows them to one employee: the toolbar's pick on the
 * desktop, or the inherited PracownikPodstawowy on the web.
 */
using System;
using Soneta.Business;
using dorbenor.kwestionariusze.Model;


namespace dorbenor.kwestionariusze.UI
{
  public class OswiadczePrzychodViewInfo : ViewInfo
  {
    public OswiadczePrzychodViewInfo()
    {
      ResourceName = "OswiadczePrzychod";
      ToolbarContext = new string[] { "OswiadczePrzychodViewInfo+KwestionariuszViewParams.Okres", "OswiadczePrzychodViewInfo+KwestionariuszViewParams.Pracownik" };
      base.InitContext += new Soneta.Business.ContextEventHandler(this.InitContext);
      base.CreateView += new Soneta.Business.CreateViewEventHandler(this.CreateView);
    }

    void InitContext(object sender, ContextEventArgs args)
    {
      // Parameters are created only when missing, so a period or employee already chosen on the
      // toolbar is kept.
      if (!args.Context.Contains(typeof(KwestionariuszViewParams)))
        args.Context.Set(new KwestionariuszViewParams(args.Context));
    }

    void CreateView(object sender, CreateViewEventArgs args)
    {
      KwestionariuszViewParams pars;
      if (!args.Context.Get(out pars))
        return;
      args.View = this.ViewCreate(pars);
    }

    protected View ViewCreate(KwestionariuszViewParams pars)
    {
      var module = KwestionariuszModuleModule.GetInstance(pars.Session);
      RowCondition rowCondition = RowCondition.Empty;
      rowCondition &= new FieldCondition.Contain("Data", pars.Okres);

      // With no employee picked, the WgWFWorkflow key lists rows of all employees; otherwise
      // WgPracownik limits them to that one employee.
      if (pars.Pracownik == null)
        return module.OswiadPrzychod.WgWFWorkflow[rowCondition].CreateView();
      return module.OswiadPrzychod.WgPracownik[pars.Pracownik][rowCondition].CreateView();
    }

  }

  public class PracownikNetOswiadczePrzychodViewInfo : Soneta.Kadry.UI.KadryNet.ViewInfo.KadryNetViewInfo
  {
    public PracownikNetOswiadczePrzychodViewInfo()
    {
      ResourceName = "PracownikNetOswiadczePrzychod";
      base.InitContext += new Soneta.Business.ContextEventHandler(this.InitContext);
      base.CreateView += new Soneta.Business.CreateViewEventHandler(this.CreateView);
    }

    public static bool IsVisible(Soneta.Business.Context context)
    {
      // True only when the logged-in web user's host type is Pracownik or a type derived from it.
      return typeof(Soneta.Kadry.Pracownik).IsAssignableFrom(context.Login.WebUserInstance.HostType);
    }

    void InitContext(object sender, ContextEventArgs args)
    {
      KadryNetViewInfo_InitContext(sender, args);
      args.Context.TryAdd<KwestionariuszNetParams>(() => new KwestionariuszNetParams(args.Context));
    }

    void CreateView(object sender, CreateViewEventArgs args)
    {
      KadryNetViewInfo_CreateView(sender, args);
      KwestionariuszNetParams pars;
      if (!args.Context.Get(out pars))
        return;
      // Replaces any view the base handler assigned, and the next two lines forbid adding or
      // removing rows in the web list.
      args.View = this.ViewCreate(pars);
      args.View.AllowNew = false;
      args.View.AllowRemove = false;
    }
    protected View ViewCreate(KwestionariuszNetParams pars)
    {
      var module = KwestionariuszModuleModule.GetInstance(pars.Session);
      RowCondition rowCondition = RowCondition.Empty;
      rowCondition &= new FieldCondition.Contain("Data", pars.Okres);

      return module.OswiadPrzychod.WgPracownik[PracownikPodstawowy][rowCondition].CreateView();
    }
  }

}
