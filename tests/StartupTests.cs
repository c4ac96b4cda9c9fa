/*
 * Checks what the library's registrations resolve to: a chat response provider only once an
 * IChatClient is registered, a configure callback bound to the caller's collection, and default
 * handler, container and assistant factory services beside an earlier singleton.
 */
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Chat;
using DevExpress.AIIntegration.Services.Assistant;
using DevExpress.AIIntegration.Tools;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

public class StartupTests {
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with an empty collection.
    /// </summary>
    readonly ServiceCollection services = new();

    /// <summary>
    /// Registers the library services again and builds a new provider on each call, so services
    /// added between calls take effect.
    /// </summary>
    IServiceProvider Scope() => services.AddDevExpressAI().BuildServiceProvider().CreateScope().ServiceProvider;

    [Fact]
    public async Task ProviderAnswersThroughTheRegisteredChatClient() {
        // Without a registered IChatClient, resolving the provider fails.
        Assert.Throws<InvalidOperationException>(() => Scope().GetRequiredService<IChatResponseProvider>());
        services.AddSingleton<IChatClient, EchoChatClient>();
        var provider = Scope().GetRequiredService<IChatResponseProvider>();
        Assert.Equal("Hello", (await provider.GetResponseAsync([new(ChatRole.User, "Hello")])).Text);
    }

    [Fact]
    public void ConfigureReceivesSettingsBoundToTheSameCollection() {
        IServiceCollection? bound = null;
        services.AddDevExpressAI(settings => bound = settings.Services);
        Assert.Same(services, bound);
    }

    [Fact]
    public async Task DefaultsResolveAndEarlierRegistrationsAreKept() {
        var container = new AIToolsContextContainer();
        services.AddSingleton(container);
        var scope = Scope();
        Assert.Same(container, scope.GetRequiredService<AIToolsContextContainer>());
        scope.GetRequiredService<IAIExtensionsContainer>();
        var args = new AIExceptionArgs(new Exception());
        var original = args.Exception;
        scope.GetRequiredService<IAIExceptionHandler>().ProcessException(args);
        // The default handler swaps in an exception with a generic message and keeps the original
        // as its inner exception.
        Assert.Equal("Something went wrong. Please try again in a few moments.", args.Exception.Message);
        Assert.Same(original, args.Exception.InnerException);
        await Assert.ThrowsAsync<NotImplementedException>(() => scope.GetRequiredService<IAIAssistantFactory>().GetAssistant("assistant", "thread"));
    }
}
