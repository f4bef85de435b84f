/*
 * Declares the asynchronous operations a client uses to reach remote devices, most of them
 * addressed by IMEI: connection checks, commands, data sending, records, configuration, file block
 * transfer and firmware lookup. Every member returns a Task.
 */
using PELNOTOR.Common.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WCF_Services;

namespace PELNOTOR.Common
{
    public interface IM2M_Api
    {
        Task<bool> IsConnected();

        Task<bool> Connect();

        /// <summary>
        /// This overload takes the endpoint explicitly, including whether the link is secured; the
        /// parameterless Connect takes none.
        /// </summary>
        Task<bool> Connect(string address, int port, bool secured);

        Task<RemoteHost> GetDeviceInfo(string imei);

        Task<string> GetVoltage(string imei);

        /// <summary>
        /// The encrypted flag defaults to false, so callers that omit it request an unencrypted
        /// command.
        /// </summary>
        Task<RCBhv_ResponseValue> ExecuteCommand(string imei, string command, bool encrypted = false);

        /// <summary>
        /// Unlike the two-argument overload below, this one also takes a target IP and port.
        /// </summary>
        Task<RCBhv_ResponseValue> SendData(string destimei, byte[] data, string ip, ushort port);

        Task<RCBhv_ResponseValue> SendData(string destimei, Byte[] data);

        Task<RCBhv_ResponseValue> GetRecords(string imei, bool dtmf, bool test, RecordType type);

        Task<RCBhv_ResponseValue> GetRecordsTotal(string imei);

        Task<string> ExecuteUpdate(string imei, RCCnx_TunnelType tunneltype, bool encrypted = false);

        Task<bool> CheckSMS();

        /// <summary>
        /// The tuple pairs a success flag with a string.
        /// </summary>
        Task<Tuple<bool,string>> SaveConfiguration(string imei, object cfg, bool encrypted);

        Task<bool> RCFile_Create(RCBhv_UploadFileData data);

        Task<bool> RCFile_AddBlock(RCBhv_UploadFileData data, byte[] block);

        Task<bool> RCFileADC_AddBlock(RCBhv_UploadFileData data, byte[] block);

        Task<RCBhv_FileBlock> RCFile_GetBlock(RCBhv_DownloadFileData data, uint blockno);

        Task<bool> RCFile_CleanDownload();

        Task<bool> RCFile_CleanUpload();

        Task<int> GetGSMRSSI(string imei);

        Task<bool> GetIsConnected(string imei);

        Task<FileData> GetAppFilses(string imei, string version);

        Task<List<string>> GetFirmwareList(string imei);

        Task<FileData> DownloadFWFile(string version, string platform);

        Task<bool> GetIsRegistered(string imei);

        Task<List<NordaRex.Infrastructure.Administration.DAL.SOTRequestsConfirmed>> GetConfiguration(string imei);
    }
}
