namespace IxleTec.UserControls
{
    /// <summary>
    /// One choice of an option list: its name, its id and, for priced options, its price and the
    /// store's price override. The list boxes show Text.
    /// </summary>
    public class KeyValuePriceData
    {
        public KeyValuePriceData(string text, long id)
        {
            Text = text;
            ID = id;
        }

        public KeyValuePriceData(string text, long id, decimal price, decimal priceOverride)
            : this(text, id)
        {
            Price = price;
            PriceOverride = priceOverride;
        }

        public string Text { get; set; }

        public long ID { get; set; }

        public decimal Price { get; set; }

        public decimal PriceOverride { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
