/*
 * Abstract base for collection queries that sets default metadata and a fresh SieveModel when
 * constructed.
 */
using System;
using Sieve.Models;

namespace dalrimex.Infrastructure.Query
{
    public abstract class QueryCollection<TResponse> : IQueryCollection<TResponse>
    {
        public string ObjectVersion { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }

        public SieveModel SieveModel { get; set; }
        protected QueryCollection() {
            ObjectVersion = "1.0";
            CreatedAt = DateTime.UtcNow;
            // Starts each query with its own empty SieveModel so the property is non-null from
            // construction; the public setter still allows replacing it.
            SieveModel = new SieveModel();
        }
    }
}
