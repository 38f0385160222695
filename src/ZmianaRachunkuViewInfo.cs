/*
 * Lists ZmianyRachunku records matching the Okres period, limited to one Pracownik when the
 * toolbar sets one. InitContext provides KwestionariuszViewParams when it is missing. CreateView
 * passes them to ViewCreate, which picks the index to build the view from.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class ZmianaRachunkuViewInfo : ViewInfo
	{
		public ZmianaRachunkuViewInfo()
		{
			this.ResourceName = "ZmianaRachunku";
			// The toolbar shows and edits Okres and Pracownik of the parameters object.
			this.ToolbarContext = new string[2]
			{
				"ZmianaRachunkuViewInfo+KwestionariuszViewParams.Okres",
				"ZmianaRachunkuViewInfo+KwestionariuszViewParams.Pracownik"
			};
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}

		private void InitContext(object sender, ContextEventArgs args)
		{
			if (!args.Context.Contains(typeof (KwestionariuszViewParams)))
				args.Context.Set(new KwestionariuszViewParams(args.Context));
		}

		private void CreateView(object sender, CreateViewEventArgs args)
		{
			KwestionariuszViewParams pars;
			// Without parameters in the context, the handler stops and no view is assigned.
			if (!args.Context.Get<KwestionariuszViewParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
		}

		protected View ViewCreate(KwestionariuszViewParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			// A null Pracownik selects WgWFWorkflow. Either way the rows must pass the Data
			// condition against Okres.
			if (pars.Pracownik == null)
				return instance.ZmianyRachunku.WgWFWorkflow[rowCondition].CreateView();
			return instance.ZmianyRachunku.WgPracownik[pars.Pracownik][rowCondition].CreateView();
		}

	}
}
