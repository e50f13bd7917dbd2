// Stand-in for the event types of the Phidget21 .NET library (Phidget21.NET.dll, namespace
// Phidgets.Events). Only the types that IxleTec/src/PhidgetsInterop.cs names are here.
using System;

namespace Phidgets.Events
{
    /// <summary>
    /// Raised when the board is found: here, when the file named by PHIDGETS_ENCODER_FILE exists.
    /// </summary>
    public delegate void AttachEventHandler(object sender, AttachEventArgs e);

    /// <summary>
    /// Raised when the board goes away: here, when that file is removed.
    /// </summary>
    public delegate void DetachEventHandler(object sender, DetachEventArgs e);

    /// <summary>
    /// Raised when the board reports a fault: here, when the encoder file cannot be read.
    /// </summary>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    /// <summary>
    /// Named by PhidgetsInterop's Attach handler, which reads nothing from it.
    /// </summary>
    public class AttachEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Named by PhidgetsInterop's Detach handler, which reads nothing from it.
    /// </summary>
    public class DetachEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Named by PhidgetsInterop's Error handler, which reads nothing from it.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Named by an unsubscribed handler in PhidgetsInterop; the stand-in never raises it.
    /// </summary>
    public class InputChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Named by an unsubscribed handler in PhidgetsInterop; the stand-in never raises it.
    /// </summary>
    public class EncoderPositionChangeEventArgs : EventArgs
    {
    }
}
