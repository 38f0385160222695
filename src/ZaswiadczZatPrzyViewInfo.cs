/*
 * Shows ZaswiadZatPrzy records filtered by the Okres period, and by one Pracownik when one is
 * chosen. InitContext makes sure a KwestionariuszViewParams is in the context. CreateView fetches
 * it. ViewCreate then picks the index: WgPracownik for the chosen employee, or WgWFWorkflow when
 * none is chosen.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
    public class ZaswiadczZatPrzyViewInfo : ViewInfo
    {
        public ZaswiadczZatPrzyViewInfo()
        {
            this.ResourceName = "ZaswiadczZatPrzy";
            // The toolbar fields are bound to the Okres and Pracownik properties of the parameters
            // object.
            this.ToolbarContext = new string[]
            {
                "ZaswiadczZatPrzyViewInfo+KwestionariuszViewParams.Okres",
                "ZaswiadczZatPrzyViewInfo+KwestionariuszViewParams.Pracownik"
            };
            base.InitContext += this.InitContext;
            base.CreateView += this.CreateView;
        }

        private void InitContext(object sender, ContextEventArgs args)
        {
            // An object already in the context is kept, so values set before are not reset.
            if (!args.Context.Contains(typeof(KwestionariuszViewParams)))
                args.Context.Set(new KwestionariuszViewParams(args.Context));
        }

        private void CreateView(object sender, CreateViewEventArgs args)
        {
            KwestionariuszViewParams pars;
            // With no parameters, args.View is left unset.
            if (!args.Context.Get<KwestionariuszViewParams>(out pars)) return;
            args.View = this.ViewCreate(pars);
        }

        protected View ViewCreate(KwestionariuszViewParams pars)
        {
            KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
            RowCondition rowCondition = RowCondition.Empty;
            rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
            // A null Pracownik means no employee is chosen, so WgWFWorkflow is used and only the
            // Data condition applies.
            if (pars.Pracownik == null)
                return instance.ZaswiadZatPrzy.WgWFWorkflow[rowCondition].CreateView();
            return instance.ZaswiadZatPrzy.WgPracownik[pars.Pracownik][rowCondition].CreateView();
        }

	}
}
