using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using SeldaLio.T1.RemotingClient;
using Xunit;

namespace SeldaLio.T1.Common.Tests
{
    /// <summary>
    /// Served from the test's own domain, so Where reports that domain and not the caller's.
    /// </summary>
    public class Echo : MarshalByRefObject
    {
        public string Where()
        {
            return AppDomain.CurrentDomain.FriendlyName;
        }
    }

    /// <summary>
    /// Runs in the client AppDomain, whose configuration file is Remoting.config.
    /// </summary>
    public class Caller : MarshalByRefObject
    {
        public string CallWithEmptyChannelName()
        {
            RClient client = new RClient("");
            string where = client.GetRemotingObject<Echo>("EchoSvc").Where();
            client.CloseChannel();
            return where;
        }
    }

    public class RemotingTests
    {
        [Fact]
        public void EmptyChannelNameUsesTheRemotingChannelSetting()
        {
            TcpServerChannel server = new TcpServerChannel(new Hashtable { { "name", "srv" }, { "port", 18086 }, { "bindTo", "127.0.0.1" } }, null);
            ChannelServices.RegisterChannel(server, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(Echo), "EchoSvc", WellKnownObjectMode.Singleton);
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Remoting.config")
            };
            AppDomain clientDomain = AppDomain.CreateDomain("ClientDomain", null, setup);
            try
            {
                // CreateInstanceAndUnwrap yields a proxy, because Caller is a MarshalByRefObject.
                // The call below therefore runs inside the client domain under its own
                // configuration.
                Caller caller = (Caller)clientDomain.CreateInstanceAndUnwrap(typeof(Caller).Assembly.FullName, typeof(Caller).FullName);
                Assert.Equal(AppDomain.CurrentDomain.FriendlyName, caller.CallWithEmptyChannelName());
            }
            finally
            {
                AppDomain.Unload(clientDomain);
                ChannelServices.UnregisterChannel(server);
            }
        }
    }
}
