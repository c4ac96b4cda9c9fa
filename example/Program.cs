/*
 * Registers the echo chat client, adds the library's services while printing the collection's
 * service count, then sends each command-line argument as a user message and prints the reply.
 */
using DevExpress.AIIntegration.Chat;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection;

using var scope = new ServiceCollection().AddSingleton<IChatClient, EchoChatClient>()
    .AddDevExpressAI(settings => Console.WriteLine($"{settings.Services.Count} services"))
    .BuildServiceProvider().CreateScope();
var provider = scope.ServiceProvider.GetRequiredService<IChatResponseProvider>();
foreach (var arg in args)
    Console.WriteLine((await provider.GetResponseAsync([new(ChatRole.User, arg)])).Text);
