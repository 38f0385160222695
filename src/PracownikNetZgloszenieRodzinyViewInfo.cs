/*
 * Shows the logged-in employee the ZgloszeniaRodz records, filtered by Okres, as a read-only web
 * view. Parameters are added to the context during InitContext. CreateView reads them back to
 * build the view through ViewCreate. The base class's handlers run before each of these steps.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class PracownikNetZgloszenieRodzinyViewInfo : KadryNetViewInfo
	{
		public PracownikNetZgloszenieRodzinyViewInfo()
		{
			this.ResourceName = "PracownikNetZgloszenieRodziny";
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}
		
		public static bool IsVisible(Context context) => typeof (Pracownik).IsAssignableFrom(context.Login.WebUserInstance.HostType);
		
		private void InitContext(object sender, ContextEventArgs args)
		{
			// The base initialisation runs before the parameters are added.
			this.KadryNetViewInfo_InitContext(sender, args);
			args.Context.TryAdd<KwestionariuszNetParams>(() => new KwestionariuszNetParams(args.Context));
		}
		
		private void CreateView(object sender, CreateViewEventArgs args)
		{
			this.KadryNetViewInfo_CreateView(sender, args);
			KwestionariuszNetParams pars;
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			// New and Remove are disabled here, so the view can only be browsed.
			args.View.AllowNew = false;
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			// The key is PracownikPodstawowy from the base class, not a value in pars, so the rows
			// belong to that one employee.
			return instance.ZgloszeniaRodz.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}

	}
}
