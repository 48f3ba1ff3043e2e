/*
 * Application-wide hooks. At startup the Administrator URL is mapped to the admin login page, and
 * each new session gets an empty cart dictionary. Requests for .svc files have their handler
 * wrapped so they run with session state. The remaining event handlers are empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Routing;
using System.Web.SessionState;
using DraleLio.Admin;

namespace DraleLio
{
    public class Global : System.Web.HttpApplication
    {
        private void RegisterRoute(RouteCollection routes)
        {
         
            // Registers a named route so the path Administrator serves ~/Admin/Login.aspx without
            // its file name showing.
            routes.MapPageRoute("LoginAdmin", "Administrator", "~/Admin/Login.aspx");

        }
        
        protected void Application_Start(object sender, EventArgs e)
        {

            RegisterRoute(RouteTable.Routes);
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // The cart page reads this entry as Dictionary<long, SAN_PHAM> and expects it to
            // exist, so each new session starts with an empty one keyed by product id.
            Session["Cart"] = new Dictionary<long, SAN_PHAM>();
        }

        protected void Application_PostMapRequestHandler(object sender, EventArgs e)
        {
            // The JSON service's order operations check the signed-in customer, and Mono's WCF
            // handler takes no session: run it inside one that does.
            if (Request.FilePath.EndsWith(".svc"))
                Context.Handler = new ixlaTroSer.SessionServiceHandler(Context.Handler);
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
