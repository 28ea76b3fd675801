/*
 * Base class giving each derived entity a long Version property, which EF stores in that entity's
 * own table.
 */
using System;

namespace LanvoLix.Models
{
    public class VersionedEntity
    {
        public long Version { get; set; }
    }
}
