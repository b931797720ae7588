/*
 * Checks AI.panic, which stays 0 after a press before day one and reads 0.3 after three presses in
 * it, and the prediction output, which stays empty or null with the refusal logged when the
 * service is down and holds "5.0" when it is up.
 */
using Xunit;

public class AITests : Play
{
    [Fact]
    public void Panic_EachNewPressFromDayOne_NoneOnDayZero()
    {
        Do("d", "wait 2.1");
        Assert.Equal(0, AI.panic);
        Do("d", "left", "w 1");
        Assert.Equal(0.3, AI.panic, 6);
    }

    [Fact]
    public void Prediction_WithTheServiceDown_LogsTheError_KeepsOutput()
    {
        Do("wait 0.1");
        Assert.Equal("", Get<AI>("Game").output_data ?? "");
        Assert.Contains("Connection refused", Log);
    }

    [Fact]
    [Trait("Category", "PredictionService")]
    public void Prediction_WithTheServiceUp_HoldsItsAnswer()
    {
        Do("wait 0.1");
        Assert.Equal("5.0", Get<AI>("Game").output_data);
    }
}
