using System;
using System.Collections.Generic;
using Ixsato.Licence.Database.Enums;

namespace Ixsato.Licence.Database.Models
{
    public class Order : IServiceModel
    {
        public int Id { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
		
         /// <summary>Total of secured and floating licences.</summary>
        /// <remarks>Nth order with Support & Maintenance consists only of floating licences</remarks>
        public int NumberLicence { get; set; }
	    
        /// <summary>
        /// Nothing here ties this value to NumberLicence; any limit is applied by the service.
        /// </summary>
        public int NumberUsedLicence { get; set; }
        public Database.Enums.LicenceType LicenceType { get; set; }

        #region Foreign keys
        // FK - id because of queryFilter/include placed with paging
		/// <summary>FK to <see cref="Package"/>. useful for queryFilter/include that work with pagination</summary>
        public int PackageId { get; set; }
        /// <summary>
        /// May be null when the package was not requested; PackageId is still filled.
        /// </summary>
        public virtual Package Package { get; set; }
		
		/// <summary>FK to <see cref="User"/> . useful for queryFilter/include that work with pagination</summary>
        public string UserId { get; set; }
        public virtual User User { get; set; }

        /// <summary>
        /// Navigation lists stay null unless the query asked for them.
        /// </summary>
        public virtual IList<Licence> Licences { get; set; }
        public virtual IList<OrderFeatureCode> FeatureCodes { get; set; }
        #endregion Foreign keys

        /// <summary>
        /// Equality is by Id only, so unsaved instances that share the default Id of zero all
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var entity = obj as Order;
            return entity != null && Id == entity.Id;
        }

        public override int GetHashCode()
        {
            // Only Id feeds the hash, matching Equals.
            return 2108858624 + Id.GetHashCode();
        }
    }
}
