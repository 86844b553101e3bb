/*
 * Describes an application as a plain data holder. Two instances are equal when their Id values
 * match, whatever their other properties hold.
 */
using Ixsato.Licence.Database.Enums;

namespace Ixsato.Licence.Database.Models
{
    public class Application : IServiceModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte[] MasterKey { get; set; }
        public uint TrialLicenceDays { get; set; }
        public bool IsPublic { get; set; }

        public override bool Equals(object obj)
        {
            var entity = obj as Application;
            return entity != null && Id == entity.Id;
        }

        public override int GetHashCode()
        {
            // Hashes Id alone so that it stays consistent with Equals; the constant only offsets
            // the value.
            return 2108858624 + Id.GetHashCode();
        }
    }
}
