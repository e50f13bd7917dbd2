/*
 * Declares an exception type whose only constructor sets no message or data.
 */
using System;

namespace IxleTec.Models.LeicaDisto {
    public class LeicaDoorInvalidException : Exception {
        public LeicaDoorInvalidException() {
        }
    }
}
