namespace SelroLia.Model.Data.ProductStructure
{
    /// <summary>
    /// Key/value pair kept by reference in the provider maps, so its Value can be replaced in place.
    /// </summary>
    public class KeyValuePairS<TKey, TValue>
    {
        public KeyValuePairS()
        {
        }

        public KeyValuePairS(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }
    }
}
