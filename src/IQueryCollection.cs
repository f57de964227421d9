/*
 * MediatR request contract with version, creator and timestamp metadata plus a Sieve SieveModel
 * carrying filter, sort and paging input.
 */
using System;
using MediatR;
using Sieve;
using Sieve.Models;

namespace dalrimex.Infrastructure.Query
{
    public interface IQueryCollection<out TResponse> : IRequest<TResponse>
    {
        string ObjectVersion { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedAt { get; set; }
        SieveModel SieveModel { get; set; }
    }
}
