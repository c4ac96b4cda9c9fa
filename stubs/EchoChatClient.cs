// Stand-in for a chat model service.
using Microsoft.Extensions.AI;

public class EchoChatClient : IChatClient {
    /// <summary>
    /// Echoes the last message's text instead of generating a reply.
    /// </summary>
    public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions? options, CancellationToken cancellationToken) =>
        Task.FromResult(new ChatResponse(new ChatMessage(ChatRole.Assistant, messages.Last().Text)));
    public IAsyncEnumerable<ChatResponseUpdate> GetStreamingResponseAsync(IEnumerable<ChatMessage> messages, ChatOptions? options, CancellationToken cancellationToken) =>
        throw new NotSupportedException();
    public object? GetService(Type serviceType, object? serviceKey) => null;
    public void Dispose() { }
}
