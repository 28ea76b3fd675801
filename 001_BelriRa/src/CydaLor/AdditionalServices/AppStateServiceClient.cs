using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using CydaLor.AdditionalServices;

namespace CydaLor.AdditionalServices
{
    /// <summary>
    /// State of the local sync service: how it runs and how long ago the last sync passed.
    /// </summary>
    [DataContract]
    public class CheckAppStateResponse
    {
        [DataMember]
        public SyncStatus Status { get; set; }

        [DataMember]
        public TimeSpan AfterSyncPassed { get; set; }
    }
}

namespace LoginServices
{
    /// <summary>
    /// WCF client of the local sync service (IAppStateService).
    /// </summary>
    public class IAppStateServiceClient : ClientBase<IAppStateService>, IAppStateService
    {
        public IAppStateServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DateTime GetTime() => Channel.GetTime();

        public CheckAppStateResponse GetState() => Channel.GetState();

        public void BeginSync() => Channel.BeginSync();
    }
}
