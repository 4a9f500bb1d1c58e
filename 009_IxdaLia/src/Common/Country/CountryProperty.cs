namespace IxdaLia.Common.Country
{
    /// <summary>
    /// A country and its dialling code, e.g. "China", "+86".
    /// </summary>
    public class CountryProperty
    {
        public string name { get; set; }

        public string code { get; set; }
    }
}
