/*
 * Presents the ZmianyDanych records of the web-logged employee as a read-only list for the chosen
 * Okres. The constructor subscribes InitContext and CreateView. InitContext places
 * KwestionariuszNetParams in the context. CreateView takes them out again to call ViewCreate.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class PracownikNetZmianaDanychViewInfo : KadryNetViewInfo
	{
		public PracownikNetZmianaDanychViewInfo()
		{
			this.ResourceName = "PracownikNetZmianaDanych";
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}

		/// <summary>
		/// Makes the view available only to web users whose host type is Pracownik or a subtype of
		/// it.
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
			// If the context holds no KwestionariuszNetParams, no view of these records is built.
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			args.View.AllowNew = false;
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			// Only the Data condition against Okres narrows the rows.
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			return instance.ZmianyDanych.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}

	}
}
