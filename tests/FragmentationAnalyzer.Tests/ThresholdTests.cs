/*
 * Checks how the three fragmentation threshold boxes react when a range is typed into one of them.
 * Ui.Edit enters the box, types the text and leaves it, as a user would. Boxes reads the normal,
 * warning and critical texts in that order. Each test compares them against an expected trio,
 * starting from the defaults 0 - 10, 10 - 30 and 30 - 100 %.
 */
using System.Windows.Forms;
using Xunit;

namespace FragmentationAnalyzer.Tests
{
    public class ThresholdTests
    {
        static string[] Boxes(Form1a form)
        {
            return new[] { Ui.Get<TextBox>(form, "_NormalFragmentationThresholdTxBx").Text, Ui.Get<TextBox>(form, "_WarningFragmentationThresholdTxBx").Text,
                Ui.Get<TextBox>(form, "_CriticalFragmentationThresholdTxBx").Text };
        }

        [Fact]
        public void AValidRangeMovesTheThresholdsAndTheOtherBoxesFollow()
        {
            Ui.Run(form =>
            {
                // Setting warning to 5 - 20 pulls the normal upper bound down to 5 and the
                // critical lower bound up to 20.
                Ui.Edit(form, "_WarningFragmentationThresholdTxBx", "5 - 20 %");
                Assert.Equal(new[] { "0 - 5 %", "5 - 20 %", "20 - 100 %" }, Boxes(form));
                // Text without spaces or a percent sign is still accepted and written back as 0 -
                // 15 %.
                Ui.Edit(form, "_NormalFragmentationThresholdTxBx", "0-15");
                Assert.Equal(new[] { "0 - 15 %", "15 - 20 %", "20 - 100 %" }, Boxes(form));
                Ui.Edit(form, "_CriticalFragmentationThresholdTxBx", "40 - 100 %");
                Assert.Equal(new[] { "0 - 15 %", "15 - 40 %", "40 - 100 %" }, Boxes(form));
            });
        }

        /// <summary>
        /// Each case has no dash, a negative or non-numeric bound, or an empty range such as 20 -
        /// 20, and in every case the defaults must come back.
        /// </summary>
        [Theory]
        [InlineData("10 20 %")]
        [InlineData("-5 - 20 %")]
        [InlineData("x - 20 %")]
        [InlineData("10 - y %")]
        [InlineData("20 - 20 %")]
        public void AnInvalidTextPutsBackTheOldOne(string text)
        {
            Ui.Run(form =>
            {
                Ui.Edit(form, "_WarningFragmentationThresholdTxBx", text);
                Assert.Equal(new[] { "0 - 10 %", "10 - 30 %", "30 - 100 %" }, Boxes(form));
            });
        }

        [Fact]
        public void AThresholdPastTheOtherOneIsIgnored()
        {
            Ui.Run(form =>
            {
                // Warning must stay below critical (30), and critical above warning (10).
                Ui.Edit(form, "_NormalFragmentationThresholdTxBx", "0 - 35 %");
                // A critical range starting at 5 lies below the warning lower bound of 10, so it
                // is rejected as well.
                Ui.Edit(form, "_CriticalFragmentationThresholdTxBx", "5 - 100 %");
                Assert.Equal(new[] { "0 - 10 %", "10 - 30 %", "30 - 100 %" }, Boxes(form));
            });
        }
    }
}
