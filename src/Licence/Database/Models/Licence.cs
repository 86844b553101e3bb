namespace Ixsato.Licence.Database.Models
{
    public class Licence : IServiceModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Binds the licence to one machine; filtered on by LicencesClient.
        /// </summary>
        public string HardwareId { get; set; }

        #region Foreign keys
        /// <summary>FK to <see cref="Order"/></summary>
        public int OrderId { get; set; }
        public virtual Order Order { get; set; }

        /// <summary>FK to <see cref="User"/></summary>
        public string UserId { get; set; }
        public virtual User User { get; set; }
        #endregion Foreign keys
    }
}
