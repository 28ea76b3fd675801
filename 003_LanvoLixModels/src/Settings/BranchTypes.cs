/*
 * Branch kinds stored as a byte. Store is 0 and POS is 1.
 */
namespace LanvoLix.Models.Settings
{
    public enum BranchTypes : byte
    {
        Store = 0, // Склад,
        POS = 1 //ПОС-Система
    }
}
