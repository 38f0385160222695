/*
 * Builds a view of ZgloszeniaRodz records filtered by Okres, and by Pracownik when one is set. The
 * parameters come from KwestionariuszViewParams, which InitContext adds if missing. CreateView
 * reads them back and calls ViewCreate to build the view.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class ZgloszenieRodzinyViewInfo : ViewInfo
	{
		public ZgloszenieRodzinyViewInfo()
		{
			this.ResourceName = "ZgloszenieRodziny";
			// The two toolbar fields edit Okres and Pracownik on the parameters object.
			this.ToolbarContext = new string[2]
			{
				"ZgloszenieRodzinyViewInfo+KwestionariuszViewParams.Okres",
				"ZgloszenieRodzinyViewInfo+KwestionariuszViewParams.Pracownik"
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
			// If the context has no parameters, the handler returns without a view.
			if (!args.Context.Get<KwestionariuszViewParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
		}

		protected View ViewCreate(KwestionariuszViewParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			// With Pracownik null the view comes from WgWFWorkflow. Otherwise it comes from the
			// chosen employee's WgPracownik entry. Both use the same Data condition.
			if (pars.Pracownik == null)
				return instance.ZgloszeniaRodz.WgWFWorkflow[rowCondition].CreateView();
			return instance.ZgloszeniaRodz.WgPracownik[pars.Pracownik][rowCondition].CreateView();
		}
	}
}
