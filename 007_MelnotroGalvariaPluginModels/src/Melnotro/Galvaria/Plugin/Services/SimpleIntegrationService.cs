/*
 * Opens the A365 learn-more page through DxpHelper, then records a feature-click event, skipping
 * tracking when no analytics monitor was supplied.
 */
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;

namespace Melnotro.Galvaria.Plugin.Services;

public class SimpleIntegrationService : IIntegrationService
{
    private readonly IAnalyticsMonitorService analyticsMonitorService;

    public SimpleIntegrationService(IAnalyticsMonitorService analyticsMonitorService)
    {
        this.analyticsMonitorService = analyticsMonitorService;
    }

    public void OpenA365LearnMorePage()
    {
        DxpHelper.OpenA365LearnMorePage();

        analyticsMonitorService?.TrackFeature("PoweredByGalvaria.Clicked");
    }
}
