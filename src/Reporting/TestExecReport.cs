/*
 * Holds the finished text of a test run report. Instances come only from the two factories.
 * CreateEmptyReport gives empty text, so IsEmpty is true. CreateReport rejects null or whitespace
 * content, so a non-empty report always has visible text.
 */
using System;
using IDEA.CommonModels.Interfaces;
using Serilog;
using IDEA.CommonModels.Tests;

namespace IDEA.CommonModels.Reporting
{
    public class TestExecReport
    {
        public string Text { get; }

        public bool IsEmpty => string.IsNullOrEmpty(Text);

        private TestExecReport(string content)
        {
            Text = content;
        }

        public static TestExecReport CreateEmptyReport()
        {
            return new TestExecReport(string.Empty);
        }

        public static TestExecReport CreateReport(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                throw new ArgumentException($"'{nameof(content)}' cannot be null or whitespace.", nameof(content));

            return new TestExecReport(content);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
