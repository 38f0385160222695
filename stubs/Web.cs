// Stand-in for the host ERP's API (Soneta.Web.Business and .Workers), written from this plug-in's
// calls: not the host.
using System;
using System.Globalization;
using System.Linq;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;

namespace Soneta.Web.Business
{
    /// <summary>The user signed in to the web portal, hosted by a row (an employee, say).</summary>
    public interface IWebUser
    {
        Type HostType { get; }
        IRow Host { get; }
    }

    public class WebUser : IWebUser
    {
        public WebUser(IRow host) { Host = host; }

        public Type HostType => Host.GetType();
        public IRow Host { get; }
    }
}

namespace Soneta.Web.Business.Workers
{
    /// <summary>What the portal knows of an employee's web user.</summary>
    public class PracownikWebUserInfoWorker
    {
        public Pracownik Pracownik { get; set; }

        /// <summary>The operator linked to the employee, or null.</summary>
        public Operator OperatorEnova => Pracownik.Session.Get<BusinessModule>().Operators.Cast<Operator>().FirstOrDefault(o => o.Pracownik == Pracownik);

        public CultureInfo UICulture => CultureInfo.CurrentUICulture;
    }
}
