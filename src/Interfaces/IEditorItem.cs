/*
 * Gives an editor item a settable test-executive data object.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IEditorItem
{
    ITestExecutiveData Data { get; set; }
}
