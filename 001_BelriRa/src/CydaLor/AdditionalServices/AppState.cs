/*
 * WCF service contract reporting server time and app state and starting a sync, plus a byte-backed
 * SyncStatus data contract.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CydaLor.AdditionalServices
{
    [ServiceContract]
    public interface IAppStateService
    {
        [OperationContract]
        DateTime GetTime();

        [OperationContract]
        CheckAppStateResponse GetState();

        [OperationContract]
        void BeginSync();
    }

    /// <summary>
    /// EnumMember on each value lets every status cross the service boundary when it is serialized.
    /// </summary>
    [DataContract]
    public enum SyncStatus : byte
    {
        [EnumMember]
        InProcess = 0,
        [EnumMember]
        Stop = 1,
        [EnumMember]
        Error = 2,
        [EnumMember]
        NoGet = 3
    }
}
