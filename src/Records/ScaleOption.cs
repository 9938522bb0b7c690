/*
 * Immutable pairing of a scaling type with its display description.
 */
using IDEA.CommonModels.Enums;

namespace IDEA.CommonModels.Records
{
    public record ScaleOption(ScalingType ScalingType, string Description);
}
