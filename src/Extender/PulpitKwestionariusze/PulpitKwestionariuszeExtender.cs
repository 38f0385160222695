/*
 * When a context is assigned, this extender puts into it the Pracownik whose ID matches the
 * logged-in web user's host, but only if the context holds no Pracownik yet. It then exposes that
 * Pracownik, its record for today and one shared KwestionariuszZmianaDanych.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Kadry.UI.KadryNet.Extenders;
using Soneta.Types;

namespace dorbenor.kwestionariusze.UI.Extender.PulpitKwestionariusze
{
	public class PulpitKwestionariuszeExtender : IPracownikDaneExtender
	{
		private Context context;

		private KwestionariuszZmianaDanych zmianaDanych;

		[Context(Required = true)]
		public Context Context
		{
			get
			{
				return context;
			}
			set
			{
				// Assigning the same context again returns early, so the lookup and the new
				// ActualContext happen only once per context.
				if (context == value)
				{
					return;
				}
				context = value;
				int id = context.Login.WebUserInstance.Host.ID;
				Pracownik pracownik = KadryModule.GetInstance(context).Pracownicy[id];
				context.Get(out Pracownik current);
				// A Pracownik already in the context is kept; the looked-up one only fills an
				// empty slot.
				if (pracownik != current && current == null)
				{
					context.Set(pracownik);
				}
				context.Set(new ActualContext(context));
			}
		}

		public PracHistoria PracHistoria => Pracownik[Date.Today];

		public Pracownik Pracownik => (Pracownik)context[typeof(Pracownik)];

		/// <summary>
		/// Built on first read with this extender as its parent, then reused.
		/// </summary>
		public KwestionariuszZmianaDanych ZmianaDanych => zmianaDanych ?? (zmianaDanych = new KwestionariuszZmianaDanych(this));

		public class KwestionariuszZmianaDanych : DanePracownikaBaseExtender
		{
			public KwestionariuszZmianaDanych(IPracownikDaneExtender parent)
				: base(parent)
			{
			}
		}
	}
}
