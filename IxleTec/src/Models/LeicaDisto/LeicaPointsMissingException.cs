/*
 * Declares an exception type with only a parameterless constructor and no data.
 */
using System;

namespace IxleTec.Models.LeicaDisto {
    public class LeicaPointsMissingException : Exception {
        public LeicaPointsMissingException() {
        }
    }
}
