using NordaRex.Communication.ApplicationHandlers;
using NordaRex.Communication.WCF;
using NordaRex.Common;
using System;

namespace PELNOTOR.Common.BLL
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "PELNOTOR.Common.BLL.INordaRexTunnelServiceAdapter")]
    public interface INordaRexTunnelServiceAdapter
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/TunnelGetRemoteHost", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/TunnelGetRemoteHostResponse")]
        pHost TunnelGetRemoteHost(string IMEI);

        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/ConnectionData", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/ConnectionDataResponse")]
        ConnectionDataResponse ConnectionData(ConnectionDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/SendToTunnel", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/SendToTunnelResponse")]
        TunnelDataResponse SendToTunnel(TunnelDataRequest request);

        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/NotifyUDPKeepAlive", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/NotifyUDPKeepAliveResponse")]
        NotifyUDPKeepAliveResponse NotifyUDPKeepAlive(NotifyUDPKeepAliveRequest request);

        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/NotifyTCPConnected", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/NotifyTCPConnectedResponse")]
        NotifyTCPConnectedResponse NotifyTCPConnected(NotifyTCPConnectedRequest request);


        #region Wakeup
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpConfirmed", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpConfirmedResponse")]
        void WakeUpConfirmed(string imei, int sessionid);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpNoAutoStart", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpNoAutoStartResponse")]
        void WakeUpNoAutoStart(string imei, int sessionid);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpNotResponsive", ReplyAction = "http://tempuri.org/INordaRexTunnelServiceAdapter/WakeUpNotResponsiveResponse")]
        void WakeUpNotResponsive(string imei);
        #endregion
    }

}
