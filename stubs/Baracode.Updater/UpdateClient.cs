// Stands in for Baracode.Updater: the update server's client, which here always finds no update available.
using System;
using System.Collections.Generic;
using Baracode.Updater.Server;

namespace Baracode.Updater.Server
{
    public class KeyValue
    {
        public KeyValue(string key, string value) { Key = key; Value = value; }
        public string Key { get; }
        public string Value { get; }
    }
}

namespace Baracode.Updater.Client
{
    public class UpdateClient
    {
        readonly string url;

        public UpdateClient(string url) { this.url = url; }

        /// <summary>No update server can be reached from here, so no update is ever available.</summary>
        public bool UpdateAvailable(List<KeyValue> headers) => false;

        public void StartUpdateProcess(string applicationPath, bool silent)
        {
            throw new InvalidOperationException("Нет доступного обновления для " + applicationPath + " на " + url);
        }
    }
}
