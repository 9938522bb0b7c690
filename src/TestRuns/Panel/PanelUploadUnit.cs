/*
 * Immutable value linking a unit index and virtual nest index to a serial code.
 */
namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelUploadUnit(int UnitIndex, int VirtualNestIndex, string SerialCode);
