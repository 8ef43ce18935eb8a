/*
 * Looks up the current Windows user in the directory as soon as an instance is built. It copies
 * the employee id, first and last name, phone, mail and account name into its properties. The
 * constructor runs one search starting at the user's own directory entry and takes the first value
 * of each recognised attribute. Password and ConfirmPassword are left for the caller to fill. Any
 * failure leaves the defaults in place: EmployeeId 0, Found false and null text properties.
 * Software sends EmployeeId with its directory login.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    internal class LDAPUser
    {
        public LDAPUser()
        {
            InitializeLDAPUser();
        }

        /// <summary>
        /// Set only from the employeeid attribute; it stays 0 when that attribute is absent or is
        /// not an integer.
        /// </summary>
        public int EmployeeId { get; private set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// Filled only from samaccountname, in lowercase.
        /// </summary>
        public string DomainName { get; private set; }

        public string Password { get; set; }

        public string ConfirmPassword { get; set; }
        /// <summary>
        /// True once a positive employee id has been parsed.
        /// </summary>
        public bool Found { get; private set; }

        private void InitializeLDAPUser()
        {
            try {
                // Any exception from this lookup or the search below ends in the empty catch,
                // leaving every property at its default.
                UserPrincipal user = UserPrincipal.Current;
                using (DirectoryEntry directoryEntry = new DirectoryEntry($"LDAP://{user.DistinguishedName}"))
                using (DirectorySearcher dSearch = new DirectorySearcher(directoryEntry))
                {
                // FindOne returns null when nothing matches; the Properties access then throws,
                // and the catch leaves the defaults.
                var result = dSearch.FindOne();

                foreach (System.Collections.DictionaryEntry v in result.Properties)
                {
                    // Attribute names are compared without regard to case, and only the first
                    // value of each is used; other attributes are ignored.
                    if (v.Key is string key)
                    {
                        if (key.Equals("employeeid", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                // For example, "04711" parses to 4711; a non-numeric value leaves
                                // EmployeeId at 0.
                                if (valueCol[0] is string empID && int.TryParse(empID, out var ident))
                                {
                                    EmployeeId = ident;
                                }
                            }
                        }
                        else if (key.Equals("givenname", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                if (valueCol[0] is string name)
                                {
                                    FirstName = name;
                                }
                            }
                        }
                        else if (key.Equals("sn", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                if (valueCol[0] is string name)
                                {
                                    LastName = name;
                                }
                            }
                        }
                        else if (key.Equals("mail", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                if (valueCol[0] is string email)
                                {
                                    Email = email;
                                }
                            }
                        }
                        else if (key.Equals("telephonenumber", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                if (valueCol[0] is string phone)
                                {
                                    Phone = phone;
                                }
                            }
                        }
                        else if (key.Equals("samaccountname", StringComparison.OrdinalIgnoreCase))
                        {
                            if (v.Value is ResultPropertyValueCollection valueCol && valueCol.Count > 0)
                            {
                                if (valueCol[0] is string domain)
                                {
                                    // The account name is lowercased and used as both DomainName
                                    // and Username, e.g. "ABC1" becomes "abc1".
                                    DomainName = domain.ToLower();
                                    Username = DomainName;
                                }
                            }
                        }
                        // Reevaluated after every attribute, so its final value depends only on
                        // whether a positive employee id was parsed anywhere in the result.
                        Found = EmployeeId > 0;
                    }
                }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
