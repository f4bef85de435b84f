/*
 * Declares the tunnel-side operations that relay device traffic keyed by IMEI: host lookup,
 * sending into the tunnel, keep-alive and TCP notifications, queue and sync passes, and wake-up
 * results. Every member returns a Task except the two socket senders, which are synchronous.
 */
using System.Threading.Tasks;

namespace PELNOTOR.Common
{
    public interface IM2M_TunnelControl
    {
        Task<DTO.RemoteHost> GetRemoteHost(string imei);

        Task<DTO.RemoteHostInfo> GetConnectionData(string imei);

        Task<DTO.RemoteHostInfo> SendToTunnel(string imei, byte[] buffer);

        Task<DTO.RemoteHostInfo>  NotifyUDPKeepAlive(string imei, string address, short port);

        void SendToLocalSocket(string imei, byte[] rdata);

        Task<string> NotifyTCPConnected(string imei, string address, short port);

        void SendToTCPConnectedSocket(string imei, byte[] englobe);

        Task<bool> Connect();

        Task<bool> Connect(string address, int port);

        Task SendQueue();

        Task Synchronize();

        Task CheckIncomingData();

        Task<DTO.RemoteHostInfo> InJectSMSData(string senderImei, string destImei, byte[] buffer);

        #region Wakeup
        /// <summary>
        /// Takes the same arguments as the matching wake-up operations on
        /// INordaRexTunnelServiceAdapter.
        /// </summary>
        Task WakeUpConfirmed(string imei, int sessionid);

        Task WakeUpNoAutoStart(string imei, int sessionid);

        Task WakeUpNotResponsive(string imei);
        #endregion
    }
}
