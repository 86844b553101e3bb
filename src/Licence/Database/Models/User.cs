/*
 * Holds a user's identity, language and roles, together with related client and manager users,
 * licences, trial licences and orders. Two users are equal when their string Ids are equal.
 */
using System.Collections.Generic;
using Ixsato.Licence.Database.Enums;

namespace Ixsato.Licence.Database.Models
{
    public class User : IServiceModel
    {
        public string Id { get; set; }
        public string NormalizedEmail { get; set; }
        public string Email { get; set; }
        public string NormalizedUserName { get; set; }
        public string UserName { get; set; }	    
        public Language Language { get; set; }
        public IList<RoleType> Roles { get; set; }

        #region Foreign keys
        public IList<User> ClientUsers { get; set; }
        public IList<User> ManagerUsers { get; set; }

        public IList<Database.Models.Licence> Licences { get; set; }
        public IList<TrialLicence> TrialLicences { get; set; }
        public IList<Order> Orders { get; set; }
        #endregion Foreign keys

        public override bool Equals(object obj)
        {
            var entity = obj as User;
            // Uses ordinal string comparison through ==, so ids that differ only in case belong to
            // different users, and two users with null Ids compare equal.
            return entity != null && Id == entity.Id;
        }

        public override int GetHashCode()
        {
            // EqualityComparer returns 0 for a null Id, so hashing does not throw and stays
            // consistent with Equals.
            return 2108858624 + EqualityComparer<string>.Default.GetHashCode(Id);
        }
    }
}
