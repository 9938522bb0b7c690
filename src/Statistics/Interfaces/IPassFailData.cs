/*
 * Exposes read-only counts of passed and failed results.
 */
namespace IDEA.CommonModels.Statistics.Interfaces;

public interface IPassFailData
{
    int Passed { get; }
    int Failed { get; }
}
