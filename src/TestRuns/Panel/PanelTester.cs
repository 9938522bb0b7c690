/*
 * Immutable tester identity, given as name, serial number and production line, usable wherever
 * ITesterDefinition is expected.
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.TestRuns.Panel;

public sealed record PanelTester(string Name, string SerialNumber, string ProductionLine) : ITesterDefinition;
