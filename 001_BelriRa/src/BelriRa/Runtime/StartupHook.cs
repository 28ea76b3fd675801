namespace SYtxI70AoHUwMjp0EmY
{
    /// <summary>
    /// The build's start-up hook, called first in many constructors; nothing reads an effect of it,
    /// so it does nothing.
    /// </summary>
    internal static class XXTQFb0IK8ljZ3tfyDs
    {
        internal static void VbjPR1azf956s()
        {
        }
    }
}
