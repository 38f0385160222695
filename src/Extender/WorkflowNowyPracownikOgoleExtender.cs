/*
 * Returns the NowyPrac row found through the WgWFWorkflow key for the workflow in context, looking
 * it up again on every read.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Workflow;
using dorbenor.kwestionariusze.Model;
namespace dorbenor.kwestionariusze.UI.Extender
{
	public class WorkflowNowyPracownikOgoleExtender
	{
		[Context]
		public Context Context { get; set; }

		[Context]
		public WFWorkflow Workflow { get; set; }

		public NowyPracownik NowyPracownik
		{
			get
			{
				return KwestionariuszModuleModule.GetInstance(Context).NowyPrac.WgWFWorkflow[Workflow];
			}
		}
	}
}
