/*
 * MediatR request contract returning TResponse, carrying version, creator and creation-time
 * metadata.
 */
using System;
using MediatR;

namespace dalrimex.Infrastructure.Query
{
    public interface IQuery<out TResponse>: IRequest<TResponse>
    {
        string ObjectVersion { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedAt { get; set; }
    }
}
