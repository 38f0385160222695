/*
 * Shows ZgodyWysylkiDekl records for a period, and for a single Pracownik when one is set. It uses
 * the nested WParams instead of plain KwestionariuszViewParams. InitContext adds a WParams to the
 * context if none is there. CreateView retrieves it. ViewCreate then chooses between WgPracownik
 * and WgWFWorkflow.
 */
using System;
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI
{
	public class ZgodaWysylkiDeklViewInfo : ViewInfo
	{
		public ZgodaWysylkiDeklViewInfo()
		{
			this.ResourceName = "ZgodaWysylkiDekl";
			this.InitContext += new ContextEventHandler(this.ZgodaWysylkiDeklViewInfo_InitContext);
			this.ToolbarContext = new string[2]
			{
				"ZgodaWysylkiDeklViewInfo+KwestionariuszViewParams.Okres",
				"ZgodaWysylkiDeklViewInfo+KwestionariuszViewParams.Pracownik"
			};
			this.CreateView += new CreateViewEventHandler(this.ZgodaWysylkiDeklViewInfo_CreateView);
		}

		private void ZgodaWysylkiDeklViewInfo_InitContext(object sender, ContextEventArgs args)
		{
			// The check looks for WParams itself, so another parameters type already in the
			// context does not stop one from being added.
			if (!args.Context.Contains(typeof (ZgodaWysylkiDeklViewInfo.WParams)))
				args.Context.Set(new ZgodaWysylkiDeklViewInfo.WParams(args.Context));
		}

		private void ZgodaWysylkiDeklViewInfo_CreateView(object sender, CreateViewEventArgs args)
		{
			ZgodaWysylkiDeklViewInfo.WParams pars;
			if (!args.Context.Get<ZgodaWysylkiDeklViewInfo.WParams>(out pars)) return;
			args.View = this.ViewCreate(pars);
		}

		protected View ViewCreate(ZgodaWysylkiDeklViewInfo.WParams pars)
		{
			KwestionariuszModuleModule instance = KwestionariuszModuleModule.GetInstance(pars.Session);
			RowCondition rowCondition = RowCondition.Empty;
			rowCondition &= new FieldCondition.Contain("Data", pars.Okres);
			// A null Pracownik, which WParams sets by default, makes the view use WgWFWorkflow and
			// cover all employees.
			if (pars.Pracownik == null)
				return instance.ZgodyWysylkiDekl.WgWFWorkflow[rowCondition].CreateView();
			return instance.ZgodyWysylkiDekl.WgPracownik[pars.Pracownik][rowCondition].CreateView();
		}

		/// <summary>
		/// Parameters with their own defaults, set before Load is called.
		/// </summary>
		public class WParams : KwestionariuszViewParams
		{
			public WParams(Context context) : base(context)
			{
				// The period defaults to the current year and month, made from Date.Today and
				// converted to FromTo.
				this.SetContext(typeof(Soneta.Types.FromTo), (Soneta.Types.FromTo)Soneta.Types.Date.Today.ToYearMonth());
				// No employee is chosen at first, so the first view uses WgWFWorkflow.
				this.SetContext(typeof(Pracownik), null);
				this.Load();
			}
		}
	}
}
