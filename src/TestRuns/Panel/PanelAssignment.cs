/*
 * Immutable value pairing a unit index with a portion and a nest.
 */
namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelAssignment(int UnitIndex, string Portion, int Nest);
