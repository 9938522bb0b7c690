/*
 * Keeps bindable pass and fail counts, a test total and a yield percentage, and raises change
 * notifications through SetProperty. Results are added one at a time with AddResult or copied from
 * another IPassFailData with LoadStatistics, and both recompute the yield after the counts change.
 */
#region Using Directives

using System;

using IDEA.CommonModels.Statistics.Interfaces;
using IDEA.MVVM;

#endregion

namespace IDEA.CommonModels.Statistics;

public class PassFailStatistics : BindableBase, IPassFailData
{
    #region Attributes

    private int _passed;
    private int _failed;
    private int _tests;
    private double _yield;

    #endregion

    #region Constructor

    public PassFailStatistics()
    {
        this.Reset();
    }

    #endregion

    #region Properties

    public int Passed
    {
        get => this._passed;
        set => this.SetProperty(ref this._passed, value);
    }

    public int Failed
    {
        get => this._failed;
        set => this.SetProperty(ref this._failed, value);
    }

    public int Tests
    {
        get => this._tests;
        set => this.SetProperty(ref this._tests, value);
    }

    public double Yield
    {
        get => this._yield;
        set => this.SetProperty(ref this._yield, value);
    }

    #endregion

    #region Public Methods

    public void LoadStatistics(IPassFailData basedOn)
    {
        if (basedOn is null)
        {
            throw new ArgumentNullException(nameof(basedOn));
        }

        this.Passed = basedOn.Passed; this.Failed = basedOn.Failed;
        // Tests is rebuilt from the source's Passed plus Failed rather than taken from its own
        // Tests value.
        this.Tests = basedOn.Passed + basedOn.Failed;
        this.UpdateYieldResult();
    }

    public void Reset()
    {
        // All figures are set to zero, and the constructor relies on this for the initial state.
        this.Passed = this.Failed = 0; this.Tests = 0; this.Yield = 0d;
    }

    public void AddResult(bool passed)
    {
        this.IncreasePassOrFailValue(passed); this.IncreaseTotalValues();
        this.UpdateYieldResult();
    }

    #endregion

    #region Private Methods

    private void IncreasePassOrFailValue(bool passed)
    {
        if (passed) { this.Passed++; return; }

        this.Failed++;
    }

    private void IncreaseTotalValues()
    {
        this.Tests++;
    }

    private void UpdateYieldResult()
    {
        // Yield is the percentage passed, rounded to two decimals. For example, 2 passed out of 3
        // tests gives 66.67. With zero tests the division would give NaN, so 0 is used instead.
        if (this.Tests == 0) { this.Yield = 0d; }
        else { this.Yield = Math.Round(this.Passed * 100.0 / this.Tests, 2); }
    }

    #endregion
}
