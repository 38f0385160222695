// Stand-in for the host ERP's API (Soneta.Kadry.UI.KadryNet and below), written from this
// plug-in's calls: not the host.
using Soneta.Business;
using Soneta.Types;

namespace Soneta.Kadry.UI.KadryNet
{
    /// <summary>The period of a portal list, kept in the context.</summary>
    public class KadryNetParams : ContextBase
    {
        public KadryNetParams(Context context) : base(context) { }

        public virtual FromTo Okres
        {
            get => Context.Contains(typeof(FromTo)) ? (FromTo)Context[typeof(FromTo)] : FromTo.Empty;
            set => Context[typeof(FromTo)] = value;
        }

        protected virtual void Load() { }

        protected virtual void Save() { }
    }
}

namespace Soneta.Kadry.UI.KadryNet.ViewInfo
{
    /// <summary>A portal list of the signed-in employee.</summary>
    public class KadryNetViewInfo : global::Soneta.Business.ViewInfo
    {
        /// <summary>The employee hosting the signed-in web user, found on InitContext.</summary>
        public Pracownik PracownikPodstawowy { get; private set; }

        protected void KadryNetViewInfo_InitContext(object sender, ContextEventArgs args)
        {
            var user = args.Context.Login.WebUserInstance;
            if (user != null && typeof(Pracownik).IsAssignableFrom(user.HostType))
                PracownikPodstawowy = KadryModule.GetInstance(args.Context).Pracownicy[user.Host.ID];
        }

        protected void KadryNetViewInfo_CreateView(object sender, CreateViewEventArgs args)
        {
            // The host's own part of the page; nothing that the plug-in reads.
        }
    }
}

namespace Soneta.Kadry.UI.KadryNet.Extenders
{
    /// <summary>A portal page of an employee's data.</summary>
    public interface IPracownikDaneExtender
    {
        PracHistoria PracHistoria { get; }
    }

    /// <summary>A part of an employee-data page; it works on its parent's PracHistoria.</summary>
    public class DanePracownikaBaseExtender
    {
        private readonly IPracownikDaneExtender parent;

        public DanePracownikaBaseExtender(IPracownikDaneExtender parent) { this.parent = parent; }

        public PracHistoria PracHistoria => parent.PracHistoria;
    }
}
