/*
 * Displays ZmianyDanych records for the Okres period chosen on the toolbar, optionally for one
 * Pracownik. InitContext ensures KwestionariuszViewParams is in the context. CreateView reads it
 * and builds the view with ViewCreate.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class ZmianaDanychViewInfo : ViewInfo
	{
		public ZmianaDanychViewInfo()
		{
			this.ResourceName = "ZmianaDanych";
			// Binds toolbar inputs to Okres and Pracownik on the parameters.
			this.ToolbarContext = new string[2]
			{
				"ZmianaDanychViewInfo+KwestionariuszViewParams.Okres",
				"ZmianaDanychViewInfo+KwestionariuszViewParams.Pracownik"
			};
			base.InitContext += this.InitContext;
			base.CreateView += this.CreateView;
		}

		private void InitContext(object sender, ContextEventArgs args)
		{
			// Existing parameters are left in place instead of being replaced.
			if (!args.Context.Contains(typeof (KwestionariuszViewParams)))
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
			// No chosen employee means WgWFWorkflow with the Data filter. A chosen one means that
			// employee's WgPracownik rows.
			if (pars.Pracownik == null)
				return instance.ZmianyDanych.WgWFWorkflow[rowCondition].CreateView();
			return instance.ZmianyDanych.WgPracownik[pars.Pracownik][rowCondition].CreateView();
		}
	}
}
