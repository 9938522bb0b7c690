/*
 * Extends a parameter so that its judgement flag can also be set.
 */
namespace IDEA.CommonModels.Interfaces;

public interface IJudgementParameter : IParameter
{
    bool IsJudgement { get; set; }
}
