/*
 * Checks SimpleConnector through console output: Run redirects Console to a writer, where the
 * SimConnect stub prints what the simulator would receive, and returns the non-empty lines. Tests
 * cover the open line, five mapped events sent at standard priority, and CallEvent before Open.
 */
using System;
using System.IO;
using FSProxy;
using Xunit;

public class SimpleConnectorTests
{
    private static string[] Run(Action<SimpleConnector> act)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        act(new SimpleConnector(IntPtr.Zero));
        // Dropping empty entries removes the blank piece after the final newline.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void OpenConnectsForTheWindow()
    {
        Assert.Equal(new[] { "open SetEvent window 0 message 1026" }, Run(c => c.Open()));
    }

    [Fact]
    public void CallEventSendsMappedKeysToUserAircraftAtStandardPriority()
    {
        var sent = Run(c => { c.Open(); c.CallEvent(EVENTS.KEY_SIM_RATE); c.CallEvent(EVENTS.KEY_PLUS); c.CallEvent(EVENTS.KEY_MINUS); c.CallEvent(EVENTS.KEY_AUTOPILOT_ON); c.CallEvent(EVENTS.KEY_AUTOPILOT_OFF); });
        var to = " sent to object 0 data 0 group 1900000000 flags GROUPID_IS_PRIORITY";
        // Index 0 is the open line, so only the sends are compared.
        Assert.Equal(new[] { "SIM_RATE" + to, "PLUS" + to, "MINUS" + to, "AUTOPILOT_ON" + to, "AUTOPILOT_OFF" + to }, sent[1..]);
    }

    [Fact]
    public void CallEventBeforeOpenFindsNoConnection()
    {
        Assert.Throws<NullReferenceException>(() => new SimpleConnector(IntPtr.Zero).CallEvent(EVENTS.KEY_PLUS));
    }
}
