// Stand-in for Phidgets.Phidget, the base class of every device in the Phidget21 .NET library
// (Phidget21.NET.dll). The real class talks to the board through the native phidget21 library;
// this one asks its subclass whether the board is there and raises Attach and Detach when that
// changes. See Encoder.cs for where the encoder board's readings come from.
using System;
using Phidgets.Events;

namespace Phidgets
{
    public abstract class Phidget
    {
        private bool m_opened = false;
        private bool m_attached = false;

        public event AttachEventHandler Attach;
        public event DetachEventHandler Detach;
        public event ErrorEventHandler Error;

        /// <summary>
        /// Starts looking for the board. As with the real library, open() returns at once and
        /// attachment is reported later through Attach: here, the next time the program touches
        /// the board (Attached, SerialNumber or a collection), so handlers added right after
        /// open() see it.
        /// </summary>
        public void open()
        {
            m_opened = true;
        }

        /// <summary>
        /// True while the board is there. Reading it checks again, and raises Attach or Detach
        /// when the answer has changed since the last look.
        /// </summary>
        public bool Attached
        {
            get
            {
                CheckAttachment();
                return m_attached;
            }
        }

        /// <summary>
        /// The board's serial number. Throws when the board is not attached, as the real library
        /// does.
        /// </summary>
        public int SerialNumber
        {
            get
            {
                RequireAttached();
                return ReadSerialNumber();
            }
        }

        /// <summary>
        /// Whether the device is there now.
        /// </summary>
        protected abstract bool IsDevicePresent();

        /// <summary>
        /// The serial number of the attached device.
        /// </summary>
        protected abstract int ReadSerialNumber();

        /// <summary>
        /// Called when the device attaches, before Attach is raised, to reset its state as a
        /// freshly plugged board's would be.
        /// </summary>
        protected virtual void OnDeviceAttached()
        {
        }

        /// <summary>
        /// Looks for the device and raises Attach or Detach if it came or went.
        /// </summary>
        protected void CheckAttachment()
        {
            if (!m_opened)
            {
                return;
            }
            bool present = IsDevicePresent();
            if (present && !m_attached)
            {
                m_attached = true;
                OnDeviceAttached();
                AttachEventHandler handler = Attach;
                if (handler != null)
                {
                    handler(this, new AttachEventArgs(this));
                }
            }
            else if (!present && m_attached)
            {
                m_attached = false;
                DetachEventHandler handler = Detach;
                if (handler != null)
                {
                    handler(this, new DetachEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Checks for the device and throws if it is not attached.
        /// </summary>
        protected void RequireAttached()
        {
            CheckAttachment();
            if (!m_attached)
            {
                throw new InvalidOperationException("Phidget not physically attached.");
            }
        }

        /// <summary>
        /// Raises Error with the given description.
        /// </summary>
        protected void RaiseError(string description)
        {
            ErrorEventHandler handler = Error;
            if (handler != null)
            {
                handler(this, new ErrorEventArgs(description));
            }
        }
    }
}
