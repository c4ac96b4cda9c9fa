/*
 * Registers default scoped AI services, then passes the caller a settings object wrapping the same
 * service collection. Each default uses TryAdd, so any implementation registered before this call
 * is kept.
 */
using DevExpress.AIIntegration.Chat;
using DevExpress.AIIntegration.Tools;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Services.Assistant;
using DevExpress.AIIntegration;
using DevExpress.AIIntegration.Web.Configuration;
using DevExpress.AIIntegration.Web.Internal;
namespace Microsoft.Extensions.DependencyInjection
{

    public static class StartupExtensions
    {

        public static IServiceCollection AddDevExpressAI(this IServiceCollection collection, Action<AIWebSettings>? configure = null)
        {
            collection.TryAddScoped<IAIAssistantFactory, AIAssistantFactoryDefault>();
            collection.TryAddScoped<IAIExceptionHandler, AIExceptionHandlerDefault>();
            collection.TryAddScoped<IAIExtensionsContainer, AIExtensionsContainerDefault>();
            collection.TryAddScoped<AIToolsContextContainer>();
            // Built per scope from the registered IChatClient; resolving it throws if no
            // IChatClient is registered.
            collection.TryAddScoped<IChatResponseProvider>((sp) => {
                return sp.GetRequiredService<IChatClient>().AsIChatResponseProvider(null);
            });

            // The callback runs only after the defaults are in place.
            if (configure != null)
            {
                configure(new AIWebSettings(collection));
            }
            // Returning the collection allows further registrations to be chained.
            return collection;
        }
    }
}
namespace DevExpress.AIIntegration.Web.Internal {
    /// <summary>
    /// Fallback factory whose methods all throw, so assistants work only once a real
    /// IAIAssistantFactory is registered before AddDevExpressAI.
    /// </summary>
    public class AIAssistantFactoryDefault : IAIAssistantFactory {
        public Task<IAIAssistant> GetAssistant(string assistantId, string threadId) {
            throw new NotImplementedException("Please register AIAssistant into AddDevExpressAI");
        }
        [Obsolete]
        public Task<IAIAssistant> CreateAssistant(string assistantName) {
            throw new NotImplementedException("Please register AIAssistant into AddDevExpressAI");
        }
    }

    public class AIExceptionHandlerDefault : IAIExceptionHandler {
        public void ProcessException(AIExceptionArgs args) {
            // Replaces the exception on the shared args with a generic message and keeps the
            // original as its inner exception.
            args.Exception = new Exception("Something went wrong. Please try again in a few moments.", args.Exception);
        }
    }

}
