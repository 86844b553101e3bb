/*
 * Empty marker interface implemented by the model classes.
 */
namespace Ixsato.Licence.Database.Models
{
    public interface IServiceModel
    {
    }
}
