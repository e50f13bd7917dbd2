using System;

namespace IxleTec.Models.LeicaDisto {
    /// <summary>
    /// Thrown when a door gets more or fewer readings than its layout takes.
    /// </summary>
    public class MeasureCountInvalidException : Exception {
        public MeasureCountInvalidException(string message) : base(message) {
        }
    }
}
