/*
 * Builds the desktop list of the module's SentDeklaracje rows, filtered by a period and an
 * optional employee held in a WParams object. InitContext stores WParams in the context once,
 * CreateView reads it back, and ViewCreate turns it into a view. WParams starts at the current
 * month with no employee, and an empty period shows rows of any date.
 */
using System;
using Soneta.Business;
using dorbenor.kwestionariusze.Model;
using Soneta.Types;

namespace dorbenor.kwestionariusze.UI
{
  public class SentDeklaracjaViewInfo : ViewInfo
  {
    public SentDeklaracjaViewInfo()
    {
      ResourceName = "SentDeklaracja";
      InitContext += this.SentDeklaracjaViewInfo_InitContext;
      ToolbarContext = new string[] { "SentDeklaracjaViewInfo+KwestionariuszViewParams.Okres", "SentDeklaracjaViewInfo+KwestionariuszViewParams.Pracownik" };
      CreateView += this.SentDeklaracjaViewInfo_CreateView;
    }

    void SentDeklaracjaViewInfo_InitContext(object sender, ContextEventArgs args)
    {
      if (!args.Context.Contains(typeof(WParams)))
        args.Context.Set(new WParams(args.Context));
    }

    void SentDeklaracjaViewInfo_CreateView(object sender, CreateViewEventArgs args)
    {
      WParams pars;
      if (!args.Context.Get(out pars))
        return;
      args.View = this.ViewCreate(pars);
    }

    protected View ViewCreate(WParams pars)
    {
      var module = KwestionariuszModuleModule.GetInstance(pars.Session);
      RowCondition rowCondition = RowCondition.Empty;
      // An empty period is replaced by FromTo.All, so the Data test lets every date through.
      if (pars.Okres == FromTo.Empty)
        rowCondition &= new FieldCondition.Contain("Data", FromTo.All);
      else
        rowCondition &= new FieldCondition.Contain("Data", pars.Okres);

      if (pars.Pracownik == null)
        return module.SentDeklaracje.WgData[rowCondition].CreateView();
      return module.SentDeklaracje.WgPracownik[pars.Pracownik][rowCondition].CreateView();
    }

    public class WParams : KwestionariuszViewParams
    {
      public WParams(Context context) : base(context)
      {
        // Defaults are the current month as the period and no employee, and both are set before
        // Load is called.
        SetContext(typeof(FromTo), (FromTo)Date.Today.ToYearMonth());
        SetContext(typeof(Soneta.Kadry.Pracownik), null);
        Load();
      }
    }
  }
}
