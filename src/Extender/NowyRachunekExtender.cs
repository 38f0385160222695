/*
 * Builds a view of the NowyRach rows reached through WgPracownik for the employee of the
 * PracHistoria record in context.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;
using Soneta.Kadry;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class NowyRachunekExtender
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
			// Session and PracHistoria are read only when CreateView fires, not when View is
			// called.
			result.CreateView += (sender, args) =>
				{
					var kwestionariuszModule = KwestionariuszModuleModule.GetInstance(Session);
					args.View = kwestionariuszModule.NowyRach.WgPracownik[PracHistoria.Pracownik].CreateView();
				};
			return result;
		}
	}
}
