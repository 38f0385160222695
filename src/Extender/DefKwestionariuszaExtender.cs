/*
 * Supplies a view over the module's DefKwestionary table as a whole, with no employee or other
 * context filter.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class DefKwestionariuszaExtender
	{
		[Context]
		public Session Session { get; set; }

		[Context]
		public Login Login { get; set; }

		public ViewInfo DefinicjeView()
		{
			var result = new ViewInfo();
			// The module is looked up only when CreateView fires, not when DefinicjeView is
			// called.
			result.CreateView += (sender, args) =>
				{
					var kwestionariuszModule = KwestionariuszModuleModule.GetInstance(Session);
					args.View = kwestionariuszModule.DefKwestionary.CreateView();
				};
			return result;
		}
	}
}
