/*
 * Builds a MediatR container from the assembly holding Fruits, sends one Fruits collection query
 * whose filter text is the first command-line argument, and prints the query's version and
 * creation time followed by the fruit names its handler matched.
 */
#:project ../src
#:package Microsoft.Extensions.DependencyInjection@9.0.0
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using dalrimex.Infrastructure.Query;
using MediatR;
using Microsoft.Extensions.DependencyInjection;

var mediator = new ServiceCollection()
    .AddMediatR(c => c.RegisterServicesFromAssemblyContaining<Fruits>())
    .BuildServiceProvider().GetRequiredService<IMediator>();
var query = new Fruits();
query.SieveModel.Filters = args.FirstOrDefault();
Console.WriteLine($"{query.ObjectVersion} {query.CreatedAt:O}: {string.Join(", ", await mediator.Send(query))}");

public class Fruits : QueryCollection<string[]>
{
}

public class FruitsHandler : IRequestHandler<Fruits, string[]>
{
    public Task<string[]> Handle(Fruits query, CancellationToken cancellationToken)
    {
        var fruits = new[] { "apple", "fig", "plum" };
        // A missing argument leaves Filters null, which becomes "", and every string contains "",
        // so all three fruits return; a filter of "p" returns apple and plum.
        return Task.FromResult(fruits.Where(f => f.Contains(query.SieveModel.Filters ?? "")).ToArray());
    }
}
