#:project ../src/FSProxy.csproj
using FSProxy;

// Does the calling form's part: connect, then send each EVENTS name given.
var connector = new SimpleConnector(IntPtr.Zero);
connector.Open();
foreach (var name in args)
    connector.CallEvent(Enum.Parse<EVENTS>(name));
