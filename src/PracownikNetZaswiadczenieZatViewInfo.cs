/*
 * Lists the ZaswiadczeniaZat records of the employee tied to the web login, for the period in
 * Okres. InitContext runs the base initialisation and then adds a KwestionariuszNetParams to the
 * context. CreateView runs the base handler, fetches those parameters and replaces args.View with
 * the view from ViewCreate.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
    public class PracownikNetZaswiadczenieZatViewInfo : KadryNetViewInfo
    {
        public PracownikNetZaswiadczenieZatViewInfo()
        {
            this.ResourceName = "PracownikNetZaswiadczenieZat";
            base.InitContext += this.InitContext;
            base.CreateView += this.CreateView;
        }

		public static bool IsVisible(Context context) => typeof (Pracownik).IsAssignableFrom(context.Login.WebUserInstance.HostType);
		
		private void InitContext(object sender, ContextEventArgs args)
		{
			this.KadryNetViewInfo_InitContext(sender, args);
			args.Context.TryAdd<KwestionariuszNetParams>(() => new KwestionariuszNetParams(args.Context));
		}
		
		private void CreateView(object sender, CreateViewEventArgs args)
		{
			this.KadryNetViewInfo_CreateView(sender, args);
			KwestionariuszNetParams pars;
			// With no parameters in the context the method returns, and args.View stays as the
			// base handler left it.
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			// The web list can't be used to add or delete records.
			args.View.AllowNew = false;
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			// RowCondition.Empty AND-ed with one condition leaves just this Contain test of Data
			// against Okres.
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			return instance.ZaswiadczeniaZat.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}

	}
}
