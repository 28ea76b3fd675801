/*
 * Internal kind of license limit: trial days or runtime minutes.
 */
namespace Licensing
{
    enum LicenseLimitType
    {
        Trial_Days = 0,
        Runtime_Minutes = 1
    }
}
