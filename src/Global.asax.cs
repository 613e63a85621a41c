using System;
using System.Configuration;
using System.Net;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Configuration;
using Node.Core;
using Node.Core.Biz.Objects;
using Node.Core.Logging;

namespace ASP
{
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class global_asax : System.Web.HttpApplication
    {
        static bool __initialized;

        void Application_Start(object sender, EventArgs e)
        {
            // Code that runs on application startup
            SoapInputFilterCollection inputFilters = WebServicesConfiguration.FilterConfiguration.InputFilters;
            // Removing these filters from the shared WSE input collection means incoming SOAP
            // messages skip policy verification, referral handling and WS-Security header
            // processing for the whole application.
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyVerificationInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralInputFilter));
            inputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityInputFilter));

            SoapOutputFilterCollection outputFilters = WebServicesConfiguration.FilterConfiguration.OutputFilters;
            // The matching output filters are removed too, so outgoing messages get no policy
            // enforcement, referral or security headers added.
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Policy.PolicyEnforcementOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Referral.ReferralOutputFilter));
            outputFilters.Remove(typeof(Microsoft.Web.Services2.Security.SecurityOutputFilter));

            // With this off, HttpWebRequest POSTs from this process send their body at once
            // instead of first waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;
            try
            {
                SystemConfiguration Conf = new SystemConfiguration();

                // The path is set before the level is read, so if GetLoggingLevel throws, the
                // catch block can still log to the configured path.
                Phrase.LoggerPath = ConfigurationManager.AppSettings["LOG_PATH"];
                Phrase.LoggerLevel = Conf.GetLoggingLevel("Client");
            }
            catch (Exception readConfigEx)
            {
                // If the failure happened before LoggerPath was assigned, this logger uses
                // whatever path Phrase already held.
                Logger Log = new Logger(Phrase.LoggerPath,5);
                Log.Log(readConfigEx);
            }

            // A missing or empty TLS setting leaves SecurityProtocol at its current value.
            if (!String.IsNullOrEmpty( ConfigurationManager.AppSettings["TLS"]))
            {
                // ToUpper makes the match case-insensitive, so "tls12" selects TLS 1.2. Any other
                // value, such as "TLS13", falls through to SystemDefault.
                switch (ConfigurationManager.AppSettings["TLS"].ToUpper())
                {
                    case "TLS11":
                        // The value is assigned, not combined with OR, so only this one protocol
                        // version stays enabled for outgoing connections.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11;
                        break;
                    case "TLS12":
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        break;
                    default:
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                        break;
                }
            }
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs

        }

        void Session_Start(object sender, EventArgs e)
        {

            // Code that runs when a new session is started

        }

        void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.

        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public global_asax()
        {
            if ((__initialized == false))
            {
                __initialized = true;
            }
        }

        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
               // The cast throws if the current context's profile is not a DefaultProfile.
               return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
    }
}

namespace __ASP
{
    /// <summary>
    /// The private constructor blocks instances of this class, so its only use is the static method
    /// that creates the application object.
    /// </summary>
    internal class FastObjectFactory_app_global_asax
    {

        private FastObjectFactory_app_global_asax()
        {
        }

        private static object Create_ASP_global_asax()
        {
            return new ASP.global_asax();
        }
    }
}
