/*
 * Resolves the ZmianaRachunku record tied to the WFWorkflow in context through the module's
 * WgWFWorkflow index.
 */
using Soneta.Business;
using Soneta.Workflow;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI.Extender
{
    public class WorkflowZmianaRachunkuOgoleExtender
    {
        [Context]
        public Context Context { get; set; }

        [Context]
        public WFWorkflow Workflow { get; set; }

        public ZmianaRachunku ZmianaRachunku
        {
            get
            {
                // Looked up again on every read and not cached, so it follows any change to
                // Workflow or Context.
                return KwestionariuszModuleModule.GetInstance(Context).ZmianyRachunku.WgWFWorkflow[Workflow];
            }
        }
    }
}
