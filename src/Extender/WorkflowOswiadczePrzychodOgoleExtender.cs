/*
 * Returns the OswiadPrzychod row found through the WgWFWorkflow key for the workflow in context,
 * looking it up again on every read.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Workflow;
using dorbenor.kwestionariusze.Model;
namespace dorbenor.kwestionariusze.UI.Extender
{
	public class WorkflowOswiadczePrzychodOgoleExtender
	{
		[Context]
		public Context Context { get; set; }

		[Context]
		public WFWorkflow Workflow { get; set; }

		public OswiadczePrzychod OswiadczePrzychod
		{
			get
			{
				return KwestionariuszModuleModule.GetInstance(Context).OswiadPrzychod.WgWFWorkflow[Workflow];
			}
		}
	}
}
