/*
 * Builds a view of the KosztyPrzychod rows reached through WgPracownik for the employee taken from
 * the PracHistoria record in context.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;
using Soneta.Kadry;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class KosztPrzychodExtender
	{
		[Context]
		public Session Session { get; set; }

		[Context]
		public Login Login { get; set; }

		[Context]
		public PracHistoria PracHistoria { get; set; }

		public ViewInfo View()
		{
			var result = new ViewInfo();
			// Session and PracHistoria are read only when the view is created, not when View is
			// called.
			result.CreateView += (sender, args) =>
				{
					var kwestionariuszModule = KwestionariuszModuleModule.GetInstance(Session);
					args.View = kwestionariuszModule.KosztyPrzychod.WgPracownik[PracHistoria.Pracownik].CreateView();
				};
			return result;
		}
	}
}
