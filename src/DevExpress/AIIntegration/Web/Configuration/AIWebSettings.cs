/*
 * Settings object passed to the AddDevExpressAI callback; only this assembly can create one.
 */
using Microsoft.Extensions.DependencyInjection;
namespace DevExpress.AIIntegration.Web.Configuration
{
    public sealed class AIWebSettings : AIExtensionsContainerSettings
    {
        internal AIWebSettings(IServiceCollection services) : base(services)
        {
        }
    }

}
