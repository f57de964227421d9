/*
 * Checks that queries built on Query and QueryCollection are stamped when constructed and that
 * MediatR routes them to handlers found by scanning this assembly. WhoAskedHandler echoes
 * CreatedBy back, so one round trip shows the value set on the query reaches the handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace dalrimex.Infrastructure.Query.Tests
{
    public class WhoAsked : Query<Guid>
    {
    }

    public class WhoAskedHandler : IRequestHandler<WhoAsked, Guid>
    {
        public Task<Guid> Handle(WhoAsked query, CancellationToken cancellationToken)
        {
            return Task.FromResult(query.CreatedBy);
        }
    }

    public class Numbers : QueryCollection<int[]>
    {
    }

    public class NumbersHandler : IRequestHandler<Numbers, int[]>
    {
        public Task<int[]> Handle(Numbers query, CancellationToken cancellationToken)
        {
            // A null PageSize takes all three items, and a PageSize of 2 takes the range ..2,
            // giving { 1, 2 }.
            return Task.FromResult(new[] { 1, 2, 3 }[..(query.SieveModel.PageSize ?? 3)]);
        }
    }

    public class QueryTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own container.
        /// </summary>
        private readonly IMediator mediator = new ServiceCollection()
            .AddMediatR(c => c.RegisterServicesFromAssemblyContaining<QueryTests>())
            .BuildServiceProvider().GetRequiredService<IMediator>();

        [Fact]
        public async Task QueryIsStampedAndSentToItsHandler()
        {
            var query = new WhoAsked();
            Assert.Equal("1.0", query.ObjectVersion);
            Assert.Equal(DateTimeKind.Utc, query.CreatedAt.Kind);
            Assert.Equal(Guid.Empty, query.CreatedBy);
            query.CreatedBy = Guid.NewGuid();
            Assert.Equal(query.CreatedBy, await mediator.Send(query));
        }

        [Fact]
        public async Task CollectionQueryHandlerAppliesItsSieveModel()
        {
            var query = new Numbers();
            Assert.IsAssignableFrom<IQueryCollection<object>>(query);
            Assert.Equal(new[] { 1, 2, 3 }, await mediator.Send(query));
            // The same instance is sent again after its SieveModel changes, so the handler reads
            // the model on each send.
            query.SieveModel.PageSize = 2;
            Assert.Equal(new[] { 1, 2 }, await mediator.Send(query));
        }
    }
}
