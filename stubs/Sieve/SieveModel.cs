// Stand-in for the Sieve package, which no registry here serves.
namespace Sieve.Models
{
    public class SieveModel
    {
        public string Filters { get; set; }
        public int? PageSize { get; set; }
    }
}
