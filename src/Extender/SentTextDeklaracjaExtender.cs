/*
 * Shows the SentTextDekla rows linked to the SentDeklaracja held in context.
 */
using Soneta.Business;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI.Extender
{
    public class SentTextDeklaracjaExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public SentDeklaracja SentDeklaracja { get; set; }

        public ViewInfo View
        {
            // Each read of View returns a new ViewInfo. The view itself is built only when its
            // CreateView event fires, using Session and SentDeklaracja as they stand at that time.
            get
            {
                ViewInfo wi = new ViewInfo();
                wi.CreateView += delegate (object sender, CreateViewEventArgs args)
                {
                    var module = KwestionariuszModuleModule.GetInstance(Session);
                    args.View = module.SentTextDekla.WgSentDeklaracja[SentDeklaracja].CreateView();
                };
                return wi;
            }
        }
    }
}
