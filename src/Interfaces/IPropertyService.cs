/*
 * Loads property data either synchronously or as an awaitable task.
 */
using System.Threading.Tasks;

namespace IDEA.CommonModels.Interfaces;

public interface IPropertyService
{
    Task LoadPropertyDataAsync();
    void LoadPropertyData();
}
