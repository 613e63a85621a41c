/*
 * Runs the site's start-up in a fresh application domain built with a generated site.config, then
 * checks the process-wide state it leaves. Each test gets its own domain, so static settings from
 * one start don't carry into the next.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Microsoft.Web.Services2.Configuration;
using Node.Core;
using Xunit;

public class StartTests
{
    static string folder = AppDomain.CurrentDomain.BaseDirectory;

    // Starts the application in a fresh domain, as ASP.NET does, and returns the state it leaves.
    static string Start(string tls)
    {
        string config = Path.Combine(folder, "site.config");
        File.WriteAllText(config, "<configuration><appSettings><add key='LOG_PATH' value='site.log'/><add key='TLS' value='" + tls + "'/></appSettings></configuration>");
        AppDomain site = AppDomain.CreateDomain("site", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = config });
        site.DoCallBack(RunApplicationStart);
        // The callback runs inside the new domain and returns nothing, so its result comes back
        // through the domain's data slot.
        return (string)site.GetData("state");
    }

    static void RunApplicationStart()
    {
        typeof(ASP.global_asax).GetMethod("Application_Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new ASP.global_asax(), new object[] { null, null });
        FilterConfiguration filters = WebServicesConfiguration.FilterConfiguration;
        // The fields are joined with spaces in a fixed order, giving "0 False site.log 4 Tls12" on
        // a normal start, so the protocol is always the last word.
        AppDomain.CurrentDomain.SetData("state", string.Join(" ", filters.InputFilters.Count + filters.OutputFilters.Count,
            ServicePointManager.Expect100Continue, Phrase.LoggerPath, Phrase.LoggerLevel, ServicePointManager.SecurityProtocol));
    }

    [Fact]
    public void StartSetsUpTheProcess()
    {
        Assert.Equal("0 False site.log 4 Tls12", Start("tls12"));
    }

    [Theory]
    [InlineData("TLS11", " Tls11")]
    [InlineData("SSL3", " SystemDefault")]
    public void TlsSettingChoosesTheProtocol(string tls, string protocol)
    {
        Assert.EndsWith(protocol, Start(tls));
    }

    [Fact]
    public void UnreadableConfigurationIsLogged()
    {
        string xml = Path.Combine(folder, "SystemConfiguration.xml");
        string log = Path.Combine(folder, Phrase.LoggerPath);
        // Deleting the old log and moving the XML aside means any FileNotFoundException in the log
        // can only come from this start.
        File.Delete(log);
        File.Move(xml, xml + ".away");
        try
        {
            Start("TLS12");
        }
        finally
        {
            File.Move(xml + ".away", xml);
        }
        Assert.Contains("FileNotFoundException", File.ReadAllText(log));
    }
}
