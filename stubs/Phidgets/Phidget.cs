// Stand-in for Phidgets.Phidget, the base class of every device in the Phidget21 .NET library
// (Phidget21.NET.dll). The program only casts an event's sender to it; everything it calls on the
// board (open, Attached, SerialNumber, the events, the collections) is on Encoder, see Encoder.cs.
namespace Phidgets
{
    public abstract class Phidget
    {
    }
}
