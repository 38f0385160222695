/*
 * Displays ZaswiadczeniaZat records for the Okres period set on the toolbar, narrowed to one
 * Pracownik if one is picked. The constructor registers the toolbar bindings and both handlers.
 * InitContext creates KwestionariuszViewParams when the context lacks it. CreateView passes those
 * parameters to ViewCreate, which chooses between the per-employee index and WgWFWorkflow.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
    public class ZaswiadczenieZatViewInfo : ViewInfo
    {
        public ZaswiadczenieZatViewInfo()
        {
            this.ResourceName = "ZaswiadczenieZat";
            // These strings link toolbar controls to the Okres and Pracownik members of
            // KwestionariuszViewParams.
            this.ToolbarContext = new string[]
            {
                "ZaswiadczenieZatViewInfo+KwestionariuszViewParams.Okres",
                "ZaswiadczenieZatViewInfo+KwestionariuszViewParams.Pracownik"
            };
            base.InitContext += this.InitContext;
            base.CreateView += this.CreateView;
        }

        private void InitContext(object sender, ContextEventArgs args)
        {
            // Creates the parameters only once per context, so later calls keep the user's
            // choices.
            if (!args.Context.Contains(typeof(KwestionariuszViewParams)))
                args.Context.Set(new KwestionariuszViewParams(args.Context));
        }

        private void CreateView(object sender, CreateViewEventArgs args)
        {
            KwestionariuszViewParams pars;
            if (!args.Context.Get<KwestionariuszViewParams>(out pars)) return;
            args.View = this.ViewCreate(pars);
        }

        protected View ViewCreate(KwestionariuszViewParams pars)
        {
            KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
            RowCondition rowCondition = RowCondition.Empty;
            rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
            // When no employee is chosen, the view covers all rows of WgWFWorkflow that match
            // Okres. Otherwise it covers only that employee's rows.
            if (pars.Pracownik == null)
                return instance.ZaswiadczeniaZat.WgWFWorkflow[rowCondition].CreateView();
            return instance.ZaswiadczeniaZat.WgPracownik[pars.Pracownik][rowCondition].CreateView();
        }

	}
}
