/*
 * Records a trial licence for one hardware id and one application over a begin-to-end date span.
 * Equality and hashing depend only on Id.
 */
using System;

namespace Ixsato.Licence.Database.Models
{
    public class TrialLicence : IServiceModel
    {
        public int Id { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
        public string HardwareId { get; set; }

        #region Foreign keys
		/// <summary>FK to <see cref="Application"/></summary>
        public int ApplicationId { get; set; }
        public virtual Application Application { get; set; }
        #endregion Foreign keys
	    
        /// <summary>
        /// Another trial licence with the same Id is equal even if its dates or hardware differ;
        /// null or another type is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var entity = obj as TrialLicence;
            return entity != null && Id == entity.Id;
        }

        public override int GetHashCode()
        {
            return 2108858624 + Id.GetHashCode();
        }
    }
}
