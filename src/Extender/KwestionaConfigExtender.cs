/*
 * Gives access to the module's configuration row, adding an empty one when the KwestConfig table
 * has none.
 */
using Soneta.Business;
using Soneta.Business.App;
using dorbenor.kwestionariusze.Model;
using System.Linq;

namespace dorbenor.kwestionariusze.UI.Extender
{
	public class KwestionaConfigExtender
	{
		[Context]
		public Session Session { get; set; }

		[Context]
		public Login Login { get; set; }

		public KwestionaConfig KwestionaConfig{
			get
			{
				// The lookup and any insert run in one transaction that is committed before the
				// row is returned.
				using(ITransaction t = Session.Logout(true))
				{
					KwestionaConfig result = KwestionariuszModuleModule.GetInstance(Session).KwestConfig.Cast<KwestionaConfig>().FirstOrDefault();
					// With an empty table, the first read stores a new default row, and later
					// reads find it.
					if(result == null){
						result = new KwestionaConfig();
						KwestionariuszModuleModule.GetInstance(Session).KwestConfig.AddRow(result);
					}
					t.Commit();
					return result;
				}
			}
		}
		
	}
}
