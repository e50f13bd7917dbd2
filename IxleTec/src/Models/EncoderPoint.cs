/*
 * Holds one yaw, pitch and range reading as strings. Each is stored in a public field that its
 * property also reads and writes, and nothing here parses or checks the values.
 */
using System;

namespace IxleTec.Models
{
    public class EncoderPoint
    {
        public string _yaw;
        public string _pitch;
        public string _range;

        public string Yaw
        {
            set { _yaw = value; }
            get { return _yaw; }
        }
        public string Pitch
        {
            set { _pitch = value; }
            get { return _pitch; }
        }
        public string Range
        {
            set { _range = value; }
            get { return _range; }
        }
    }
}
