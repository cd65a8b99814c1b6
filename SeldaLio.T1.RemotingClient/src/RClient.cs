/*
 * Reads a comma-separated scheme, host and port from an app setting, registers a TCP client
 * channel, and builds remote object proxies from those parts. The constructor must run first
 * because it fills the fields and registers the channel. GetRemotingObject joins the parts into a
 * URL, and CloseChannel unregisters that same channel.
 */
using System;
using System.Runtime.Remoting.Channels.Tcp;


namespace SeldaLio.T1.RemotingClient
{
    /// <summary>
    /// 描述：Remoting通道连接类
    /// </summary>
    public class RClient
    {
        TcpClientChannel tcpClientChannel = null;
        string sChannelIp = "";
        int iChanelSocket = 0;
        string sChannelType = "";

        /// <summary>
        ///建立连接
        /// </summary>
        /// <param name="_sChannelName"配置文件服务通道键值(Key)></param>
        public RClient(string _sChannelName)
        {
            try
            {
                // An empty name falls back to the "RemotingChannel" key, but a null name is passed
                // to AppSettings unchanged.
                if ("" == _sChannelName)
                {
                    _sChannelName = "RemotingChannel";
                }
                string sRemotingChannel = System.Configuration.ConfigurationManager.AppSettings[_sChannelName];
                // The setting must read "scheme,host,port". A missing key leaves the string null,
                // and fewer than three parts or a non-numeric port throws, which propagates to the
                // caller.
                this.sChannelType = sRemotingChannel.Split(',')[0];
                this.sChannelIp = sRemotingChannel.Split(',')[1];            
                this.iChanelSocket = Convert.ToInt32(sRemotingChannel.Split(',')[2]);
                tcpClientChannel = new TcpClientChannel();
                // Registration applies to the whole application domain and lasts until
                // CloseChannel unregisters this channel.
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(tcpClientChannel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //关闭通道连接
        /// <summary>
        ///关闭通道连接
        /// </summary>
        public void CloseChannel()
        {
            try
            {
                System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(tcpClientChannel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取远程服务对象
        /// </summary>
        /// <typeparam name="T">类型名称</typeparam>
        public T GetRemotingObject<T>(string sObjectName)
        {
            try
            {
                Type type = typeof(T);
                // 获取获务端对象
                T remotingObject = (T)Activator.GetObject(type, this.sChannelType + @"://" + this.sChannelIp + @":" + this.iChanelSocket + @"/" + sObjectName);
                return remotingObject;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
