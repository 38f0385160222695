/*
 * Builds a view of the DeklaracjeOpieki rows found through the WgPracownik key for the employee of
 * the PracHistoria record in context.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;
using Soneta.Kadry;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class DeklaracjaExtender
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
			// Session and PracHistoria are read only when CreateView fires, not when View runs.
			result.CreateView += (sender, args) =>
				{
					var kwestionariuszModule = KwestionariuszModuleModule.GetInstance(Session);
					args.View = kwestionariuszModule.DeklaracjeOpieki.WgPracownik[PracHistoria.Pracownik].CreateView();
				};
			return result;
		}
	}
}
