/*
 * Holds a nullable value and key id, plus a read-only nullable key object.
 */
namespace IDEA.CommonModels.Interfaces;

public interface ITestExecutiveData
{
    string? Value { get; set; }
    int? KeyId { get; set; }

    ITestExecutiveData? KeyObj { get; }
}
