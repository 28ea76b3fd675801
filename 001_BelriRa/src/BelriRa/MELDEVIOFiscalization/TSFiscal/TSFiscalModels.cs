/*
 * Plain data holders with auto-properties only and no validation or behavior. FiscalDriveInfo
 * nests a MemoryInfo. JsonReceipt nests a Location, a list of Item, ExtraInfo and RefundInfo, and
 * each Item may carry a CommissionInfo. Nothing is initialized, so every reference property,
 * including the Items list, starts as null and every number as zero until a caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace BelriRa.MELDEVIOFiscalization.TSFiscal
{
    public class TSFiscalModels
    {
        public string ReaderName { get; set; }
        public string ATR { get; set; }
        public string Description { get; set; }
        public string FactoryID { get; set; }
        public string AppletVersion { get; set; }
    }

    public class FiscalDriveInfo
    {
        public string AppletVersion { get; set; }
        public string TerminalID { get; set; }
        public string SyncChallenge { get; set; }
        public bool Locked { get; set; }
        public string JCREVersion { get; set; }
        public bool POSLocked { get; set; }
        public bool POSAuth { get; set; }
        /// <summary>
        /// This stays null unless it is assigned, because the class never creates a MemoryInfo, so
        /// callers must check it before reading its counters.
        /// </summary>
        public MemoryInfo MemoryInfo { get; set; }
    }

    public class MemoryInfo
    {
        public int AvailablePersistentMemory { get; set; }
        public int AvailableResetMemory { get; set; }
        public int AvailableDeselectMemory { get; set; }
    }

    public class JsonReceipt
    {
        public string Time { get; set; }
        public long ReceivedCash { get; set; }
        public long ReceivedCard { get; set; }
        public byte Type { get; set; }
        public byte Operation { get; set; }
        public Location Location { get; set; }
        /// <summary>
        /// A receipt built without setting this has a null list rather than an empty one, so loops
        /// over it must guard against null.
        /// </summary>
        public List<Item> Items { get; set; }
        public ExtraInfo ExtraInfo { get; set; }
        public RefundInfo RefundInfo { get; set; }
    }

    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class Item
    {
        public string Name { get; set; }
        public string Barcode { get; set; }
        public List<string> Labels { get; set; }
        public string SPIC { get; set; }
        public long Units { get; set; }
        public string PackageCode { get; set; }
        public byte OwnerType { get; set; }
        public long Amount { get; set; }
        public long Price { get; set; }
        public long Discount { get; set; }
        public long Other { get; set; }
        public byte VATPercent { get; set; }
        public long VAT { get; set; }
        /// <summary>
        /// This is null for any item whose commission data was never set.
        /// </summary>
        public CommissionInfo CommissionInfo { get; set; }
    }

    public class CommissionInfo
    {
        public string TIN { get; set; }
        public string PINFL { get; set; }
    }
}
