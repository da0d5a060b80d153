using TeleStepper;
using Xunit;

namespace TeleStepper.Tests
{
    public class ReverseUpDownTests
    {
        [Fact]
        public void UpArrowLowersAndDownArrowRaisesTheValue()
        {
            ReverseUpDown upDown = new ReverseUpDown();
            upDown.Maximum = 24;
            upDown.Value = 10;

            upDown.UpButton();
            Assert.Equal(9, upDown.Value);

            upDown.DownButton();
            upDown.DownButton();
            Assert.Equal(11, upDown.Value);
        }
    }
}
