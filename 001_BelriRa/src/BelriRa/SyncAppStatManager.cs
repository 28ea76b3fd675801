/*
 * Finds the app-state sync service on the local network by UDP discovery and keeps one WCF client
 * connected to it over net.tcp. InitWithDiscoverAsync runs discovery on a background task and
 * connects to the first endpoint found. The _disconnected flag blocks a second attempt while one
 * is running or a connection is up. It is cleared when discovery finds nothing, connecting fails,
 * the channel faults or ResetState runs. Callers then query state or time, or start a sync,
 * through the shared Manager instance.
 */
using LoginServices;
using CydaLor.AdditionalServices;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.Threading.Tasks;
using NordaRo.Helpers;

namespace BelriRa
{
    public class SyncAppStatManager
    {
        /// <summary>
        /// Set true when a connect attempt starts and stays true while the connection lives. It is
        /// cleared by a failed attempt, a faulted channel or ResetState.
        /// </summary>
        private bool _disconnected = false;
        private static SyncAppStatManager _manager;
        private IAppStateServiceClient _service;

        public CommunicationState CommunicationState {
            get
            {
                // Having no client yet reads as Closed, so GetState returns null before any
                // connection exists.
                if (_service == null) return CommunicationState.Closed;
                return _service.InnerChannel.State;
            }
        }

        public static SyncAppStatManager Manager
        {   
            get
            {
                if (_manager == null)
                {
                    _manager = new SyncAppStatManager();
                }
                return _manager;
            }
        }

       

        public Task InitWithDiscoverAsync()
        {
            // Returns at once when an attempt is active or a connection is already up.
            if (_disconnected) return Task.CompletedTask;
            _disconnected = true;
            // This task is neither awaited nor returned, so the Task handed back is already
            // complete before discovery and connecting finish. Callers see the outcome through
            // CommunicationState or GetState.
            Task.Factory.StartNew(() =>
            {
                List<Uri> list = Discover();
                if (list.Count > 0)
                {
                    OpenConnection(list[0].AbsoluteUri);
                }
                else
                {
                    // When no endpoint is found the flag is cleared, so the next call runs
                    // discovery again.
                    _disconnected = false;
                }
            });
            return Task.CompletedTask;
        }

        private void OpenConnection(string url)
        {
            try
            {
                NetTcpBinding tcpBinding = new NetTcpBinding();
                // No transport or message security is used, and both size limits are int.MaxValue,
                // so large responses stay under the binding's quotas.
                tcpBinding.Security.Mode = SecurityMode.None;
                tcpBinding.MaxBufferSize = int.MaxValue;
                tcpBinding.MaxReceivedMessageSize = int.MaxValue;
                EndpointAddress endpoint = new EndpointAddress(new Uri(url));
                _service = new IAppStateServiceClient(tcpBinding, endpoint);
                // Removing the handler before adding it keeps it attached at most once.
                _service.InnerChannel.Faulted -= ClientchannelFaulted;
                _service.InnerChannel.Faulted += ClientchannelFaulted;

               // This first call opens the channel. Any failure goes to the catch, which logs it
               // and clears the flag so another attempt can start.
               _service.GetTime();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
                _disconnected = false;
            }
        }

        private void ClientchannelFaulted(object sender, EventArgs e)
        {
            _disconnected = false;
        }

        private static List<Uri> Discover()
        {
            try
            {
                DiscoveryEndpoint discoveryEndpoint = new UdpDiscoveryEndpoint();
                DiscoveryClient client = new DiscoveryClient(discoveryEndpoint);
                // Searches only for endpoints that expose the IAppStateService contract, and Find
                // blocks until the search ends.
                FindCriteria findCriteria = new FindCriteria(typeof(IAppStateService));
                FindResponse findResponse = client.Find(findCriteria);
                client.Close();
                //Если сервера не найдены
                if (findResponse.Endpoints.Count == 0)
                {
                    return new List<Uri>();
                }

                //Сервера найдены
                List<Uri> routerServiceUris = new List<Uri>();
                foreach (EndpointDiscoveryMetadata edm in findResponse.Endpoints)
                {
                    routerServiceUris.Add(edm.Address.Uri);
                }

                return routerServiceUris;
            }
            catch (Exception)
            {
                // Any discovery error is reported as an empty list, which InitWithDiscoverAsync
                // handles the same way as finding no servers.
                return new List<Uri>();
            }
        }

        public CheckAppStateResponse GetState()
        {
            // The service is called only on an Opened channel; in every other state null is
            // returned.
            if (_service == null || CommunicationState != CommunicationState.Opened)
            {
                return null;
            }

            return _service.GetState();
        }

        public DateTime GetDateTime()
        {
            return _service.GetTime();
        }

        /// <summary>
        /// Drops the connection to the sync service, so the next start looks for it again.
        /// </summary>
        internal void ResetState()
        {
            // Abort drops the channel without a closing handshake, and clearing the flag lets
            // InitWithDiscoverAsync run again.
            _service?.Abort();
            _service = null;
            _disconnected = false;
        }

        internal void BeginSync()
        {
            if (_service != null)
            {
                _service.BeginSync();
            }
        }
    }
}
