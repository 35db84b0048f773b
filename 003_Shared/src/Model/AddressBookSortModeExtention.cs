/*
 * Translates an AddressBookSortMode into the directory column name used for sorting contacts, with
 * an empty string for any mode that has no case.
 */
using Shared.Model.Common;

namespace Shared.Model
{
    public static class AddressBookSortModeExtention 
    {
        public static string toSortColumn(this AddressBookSortMode mode)
        {
            switch (mode)
            {
                case AddressBookSortMode.Sip:
                    return "PrimaryURL";
                case AddressBookSortMode.Name:
                    return "DisplayName";
                case AddressBookSortMode.Company:
                    return "company";
                case AddressBookSortMode.Email:
                    return "email";
                case AddressBookSortMode.Phone:
                    return "phone";
                // Any mode outside the five cases gives an empty column name instead of an
                // exception.
                default:
                    return "";
            }
        }
    }
}
