/*
 * Lists the logged-in employee's ZmianyRachunku records for the period in Okres, without allowing
 * edits to the list. InitContext adds KwestionariuszNetParams to the context after the base
 * initialisation. CreateView retrieves them and assigns the view from ViewCreate, replacing what
 * the base handler set.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class PracownikNetZmianaRachunkuViewInfo : KadryNetViewInfo
	{
		public PracownikNetZmianaRachunkuViewInfo()
		{
			this.ResourceName = "PracownikNetZmianaRachunku";
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}

		/// <summary>
		/// Hidden unless the web user's host type is Pracownik or a type derived from it.
		/// </summary>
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
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			args.View.AllowNew = false;
			// Removing rows is blocked, as is adding them.
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			// The rows are fixed to PracownikPodstawowy and filtered further by the Data
			// condition.
			return instance.ZmianyRachunku.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}
	}
}
