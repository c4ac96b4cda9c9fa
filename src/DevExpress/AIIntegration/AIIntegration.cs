/*
 * Declares the contracts that service registration resolves: settings exposing the service
 * collection being configured, an exception handler that receives mutable exception arguments,
 * marker container types, an assistant factory and a chat response provider. ChatClientExtensions
 * adapts any IChatClient into an IChatResponseProvider that forwards the same stored ChatOptions
 * with every request.
 */
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace DevExpress.AIIntegration {
    public class AIExtensionsContainerSettings(IServiceCollection services) {
        public IServiceCollection Services { get; } = services;
    }
    public interface IAIExceptionHandler {
        void ProcessException(AIExceptionArgs args);
    }
    public class AIExceptionArgs(Exception exception) {
        /// <summary>
        /// Settable so a handler can swap in another exception; the tests expect the default
        /// handler to wrap the original as the inner exception.
        /// </summary>
        public Exception Exception { get; set; } = exception;
    }
    public interface IAIExtensionsContainer { }
    public class AIExtensionsContainerDefault : IAIExtensionsContainer { }
}
namespace DevExpress.AIIntegration.Tools {
    public class AIToolsContextContainer { }
}
namespace DevExpress.AIIntegration.Services.Assistant {
    public interface IAIAssistant { }
    public interface IAIAssistantFactory {
        Task<IAIAssistant> GetAssistant(string assistantId, string threadId);
        [Obsolete]
        Task<IAIAssistant> CreateAssistant(string assistantName);
    }
}
namespace DevExpress.AIIntegration.Chat {
    public interface IChatResponseProvider {
        Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages);
    }
    public static class ChatClientExtensions {
        public static IChatResponseProvider AsIChatResponseProvider(this IChatClient client, ChatOptions? options) => new ChatClientResponseProvider(client, options);
    }
    class ChatClientResponseProvider(IChatClient client, ChatOptions? options) : IChatResponseProvider {
        public Task<ChatResponse> GetResponseAsync(IEnumerable<ChatMessage> messages) => client.GetResponseAsync(messages, options);
    }
}
