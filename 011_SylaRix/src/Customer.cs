using System;

namespace SylaRix
{
    /// <summary>
    /// Customer record whose contact data License.SaveAsLicenseFile writes into the licence file.
    /// </summary>
    [Serializable]
    public class Customer
    {
        public string LastName { get; set; }

        public string Company { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }
    }
}
