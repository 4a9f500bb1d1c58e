using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace IxdaLia.Common.Country
{
    /// <summary>
    /// Reads the dialling codes list held in this assembly (CountryCode.json).
    /// </summary>
    public class CountryCode
    {
        public IList<CountryProperty> ReadCountryCode()
        {
            using (var stream = typeof(CountryCode).Assembly.GetManifestResourceStream("IxdaLia.Common.Country.CountryCode.json"))
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<List<CountryProperty>>(reader.ReadToEnd());
            }
        }
    }
}
