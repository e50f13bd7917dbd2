namespace IxleTec.Models.LeicaDisto {
    /// <summary>
    /// Two reading indexes: the one that gives a door point its X and the one that gives its Y.
    /// </summary>
    public class IntPair {
        private readonly int first;
        private readonly int second;

        public IntPair(int first, int second) {
            this.first = first;
            this.second = second;
        }

        public int First {
            get { return first; }
        }

        public int Second {
            get { return second; }
        }
    }
}
