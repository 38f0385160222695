/*
 * Gives an employee screen a list of the ZmianyRachunku rows for the Pracownik of the PracHistoria
 * in context.
 */
using Soneta.Business;
using Soneta.Kadry;
using dorbenor.kwestionariusze.Model;

namespace dorbenor.kwestionariusze.UI.Extender
{
    public class ZmianaRachunkuExtender
    {
        [Context]
        public Session Session { get; set; }

        [Context]
        public Soneta.Business.App.Login Login { get; set; }

        [Context]
        public PracHistoria PracHistoria { get; set; }

        public ViewInfo View()
        {
            ViewInfo wi = new ViewInfo();
            // The view is built only when this handler fires, so Session and PracHistoria are read
            // at that moment, not when View is called.
            wi.CreateView += delegate (object sender, CreateViewEventArgs args)
            {
                var module = KwestionariuszModuleModule.GetInstance(Session);
                args.View = module.ZmianyRachunku.WgPracownik[PracHistoria.Pracownik].CreateView();
            };
            return wi;
        }
    }
}
