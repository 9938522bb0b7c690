/*
 * Extends statistics counting with pass or fail panel counts per execution and unit.
 */
using System;

namespace IDEA.CommonModels.Interfaces;

public interface IPanelStatisticsService : IStatisticsService
{
    void IncreasePanelCount(Guid executionId, int unitIndex, bool passed);
}
