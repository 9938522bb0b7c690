/*
 * Holds pass/fail statistics and increments them for either a single result or a sequence of
 * results.
 */
using IDEA.CommonModels.Statistics;
using System.Collections.Generic;

namespace IDEA.CommonModels.Interfaces;

public interface IStatisticsService
{
    PassFailStatistics PassFailStatistics { get; set; }

    void IncreaseCount(bool passed);
    void IncreaseCount(IEnumerable<bool> passed);
}
