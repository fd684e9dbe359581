/*
 * Links an object id and numeric address type to a full address text.
 */
using System;

namespace IssueManagement.DAL
{
    public class ClE_RegistrationAddressView
    {
        public Int32 ObjectId { get; set; }
        public Int32 AddressType { get; set; }
        public String AddressFullName { get; set; }
    }
}
