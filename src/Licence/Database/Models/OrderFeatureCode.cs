namespace Ixsato.Licence.Database.Models
{
    /// <summary>
    /// One feature code granted by an order.
    /// </summary>
    public class OrderFeatureCode : IServiceModel
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public int FeatureCode { get; set; }
    }
}
