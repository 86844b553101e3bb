using System.Collections.Generic;
using Ixsato.Licence.Database.Enums;

namespace Ixsato.Licence.Database.Models
{
    public class Package : IServiceModel
    {
        public int Id { get; set; }
        /// <summary>ID defined by the ERP for the download link package</summary>
        public int ExternalId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Package types are compared by Id alone, not by Link or Name.
        /// </summary>
        public string Link { get; set; }

        // MAIN -> Mapping to a enum LicenceType in a repository
        public Database.Enums.LicenceType AcceptLicenceType { get; set; }

        #region Foreign keys
        /// <summary>
        /// These lists are null unless included in the query.
        /// </summary>
        public IList<Application> Applications { get; set; }
        public IList<Order> Orders { get; set; }
        #endregion Foreign keys

        /// <summary>
        /// Identity is the Id alone; the same applies to GetHashCode below.
        /// </summary>
        public override bool Equals(object obj)
        {
            var entity = obj as Package;
            return entity != null && Id == entity.Id;
        }

        public override int GetHashCode()
        {
            return 2108858624 + Id.GetHashCode();
        }
    }
	
}
