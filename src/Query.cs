/*
 * Abstract base for single-result queries that fills in default metadata when constructed.
 */
using System;

namespace dalrimex.Infrastructure.Query
{
    public abstract class Query<TResponse> : IQuery<TResponse>
    {
        public string ObjectVersion {get;set;}

        public Guid CreatedBy {get;set;}

        public DateTime CreatedAt {get;set;}

        protected Query() {
            ObjectVersion = "1.0";
            // Stamped in UTC when the query object is built, not when a handler runs; CreatedBy is
            // left for callers to set.
            CreatedAt = DateTime.UtcNow;
        }
    }
}
