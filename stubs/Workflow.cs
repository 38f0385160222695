// Stand-in for the host ERP's API (Soneta.Workflow and .Config), written from this plug-in's calls:
// not the host.
using System.Linq;
using Soneta.Business;
using Soneta.Workflow.Config;

namespace Soneta.Workflow
{
    public class WFWorkflow : Row
    {
        public WFDefinition Definition { get; set; }
        public bool IsClosed { get; set; }
    }

    public class WorkflowModule
    {
        public WorkflowModule(Session session)
        {
            WFDefs = new WFDefTable(session);
            WFWorkflows = new Table(session, "WFWorkflows");
        }

        public WFDefTable WFDefs { get; }
        public Table WFWorkflows { get; }
    }

    public static class WorkflowSessionExtensions
    {
        public static WorkflowModule GetWorkflow(this Session session) => session.Get<WorkflowModule>();
    }
}

namespace Soneta.Workflow.Config
{
    public class WFDefinition : GuidedRow
    {
        public string Symbol { get; set; }

        public WFStartPoint GetStartPoint() => new WFStartPoint(this);
    }

    /// <summary>Where a process of a definition begins.</summary>
    public class WFStartPoint
    {
        internal WFStartPoint(WFDefinition definition) { Definition = definition; }

        public WFDefinition Definition { get; }
    }

    public class WFDefTable : Table
    {
        public WFDefTable(Session session) : base(session, "WFDefs")
        {
            WgSymbolu = new WgSymboluKey(this);
        }

        public WgSymboluKey WgSymbolu { get; }

        public class WgSymboluKey : Key<WFDefinition>
        {
            public WgSymboluKey(Table table) : base(table, d => d.Symbol) { }

            public WFDefinition this[string symbol] => Rows.FirstOrDefault(d => d.Symbol == symbol);
        }
    }

    public static class TaskDefinitionExtender
    {
        /// <summary>Starts a process: a new open workflow of the definition, in the context's session.</summary>
        public static object StartProcessUI(WFStartPoint startPoint, Row source, Context context)
        {
            var workflow = new WFWorkflow { Definition = (WFDefinition)context.Session[startPoint.Definition] };
            context.Session.GetWorkflow().WFWorkflows.AddRow(workflow);
            return workflow;
        }
    }
}
