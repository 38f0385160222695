/*
 * Gives a web user whose host type is Pracownik a list of their own ZaswiadZatPrzy records,
 * narrowed by the Okres period. The constructor hooks both handlers. InitContext puts a
 * KwestionariuszNetParams into the context. CreateView reads it back and hands it to ViewCreate,
 * which builds the filtered view.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.ViewInfo;
using Soneta.Types;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
    public class PracownikNetZaswiadczZatPrzyViewInfo : KadryNetViewInfo
    {
        public PracownikNetZaswiadczZatPrzyViewInfo()
        {
            this.ResourceName = "PracownikNetZaswiadczZatPrzy";
            // base. picks the inherited event, because the private handler has the same name.
            base.InitContext += this.InitContext;
            base.CreateView += this.CreateView;
        }

		/// <summary>
		/// True only when the logged-in web user's host type is Pracownik or a type derived from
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
			if (!args.Context.Get<KwestionariuszNetParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
			// Adding and removing rows is switched off, so the list is read-only.
			args.View.AllowNew = false;
			args.View.AllowRemove = false;
		}

		protected View ViewCreate(KwestionariuszNetParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			return instance.ZaswiadZatPrzy.WgPracownik[this.PracownikPodstawowy][rowCondition].CreateView();
		}

	}
}
