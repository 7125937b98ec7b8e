// Stand-in for the legacy GeoIP Country record (not served): what LookupService.getCountry answers. It lives in
// namespace GeoIP, not the global one, so it never hides the program's own Country classes.
namespace GeoIP
{
    public class Country
    {
        public static readonly Country Unknown = new Country("UN", "Unknown");

        private readonly string _code;
        private readonly string _name;

        public Country(string code, string name)
        {
            _code = code;
            _name = name;
        }

        public string getCode()
        {
            return _code;
        }

        public string getName()
        {
            return _name;
        }
    }
}
