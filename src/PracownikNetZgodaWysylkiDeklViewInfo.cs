/*
 * Builds the web view of ZgodyWysylkiDekl records for the employee behind the login, limited to
 * the Okres period. Each of the two handlers calls its base counterpart first. InitContext then
 * registers KwestionariuszNetParams. CreateView uses those parameters to replace args.View with a
 * read-only view.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class PracownikNetZgodaWysylkiDeklViewInfo : KadryNetViewInfo
	{
		public PracownikNetZgodaWysylkiDeklViewInfo()
		{
			this.ResourceName = "PracownikNetZgodaWysylkiDekl";
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}

		/// <summary>
		/// The page is offered only when the web user's host type is Pracownik or derives from it.
		/// </summary>
		public static bool IsVisible(Context context) => typeof (Pracownik).IsAssignableFrom(context.Login.WebUserInstance.HostType);
		
		private void InitContext(object sender, ContextEventArgs args)
		{
			this.KadryNetViewInfo_InitContext(sender, args);
			args.Context.TryAdd<KwestionariuszNetParams>(() => new KwestionariuszNetParams(args.Context));
		}
		
		private void CreateView(object sender, CreateViewEventArgs args)
		{
			// The base handler runs first; any view it sets is replaced below when parameters are
			// found.
			this.KadryNetViewInfo_CreateView(sender, args);
			KwestionariuszNetParams pars;
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			args.View.AllowNew = false;
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			// Rows must match the Contain condition on Data for the selected Okres.
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			return instance.ZgodyWysylkiDekl.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}

	}
}
