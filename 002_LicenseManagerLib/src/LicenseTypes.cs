/*
 * License kinds, stored in the database as their integer values.
 */
namespace LicenseManagerLib
{
    public enum LicenseTypes
    {
        Yearly = 0,
        Permanent = 1
    }
}
