/*
 * Builds a view over the whole PrzyczynyAkt table of the module, with no employee filter.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class PrzyczynaAktExtender
	{
		[Context]
		public Session Session { get; set; }
		
		[Context]
		public Login Login { get; set; }

		public ViewInfo View()
		{
			var result = new ViewInfo();
			// The module is looked up from Session only when the view is actually created.
			result.CreateView += (sender, args) =>
			{
				var kwestionariuszModule = KwestionariuszModuleModule.GetInstance(Session);
				args.View = kwestionariuszModule.PrzyczynyAkt.CreateView();
			};
			return result;
		}		
	}
}
