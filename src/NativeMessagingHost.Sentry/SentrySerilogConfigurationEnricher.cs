using DeepL.NativeMessagingHost.Logging;
using Sentry.Serilog;
using Serilog;
using Serilog.Events;

using System.Reflection;

namespace DeepL.NativeMessagingHost.Sentry;

internal sealed class SentrySerilogConfigurationEnricher : ISerilogConfigurationEnricher
{
	public LoggerConfiguration Enrich( LoggerConfiguration config )
	{
		return config.WriteTo.Sentry( SentryOptionsDelegate() );


		static Action<SentrySerilogOptions> SentryOptionsDelegate()
		{
#if DEBUG
			const string environment = "DEV";
#else
			const string environment = "PROD";
#endif

			return opt =>
			{
				// We connect the sentry integration to the Sentry instance of this dsn
				opt.Dsn = "https://public-key@o0.ingest.de.sentry.io/0";

				// We only use levels Information and above for our Breadcrumbs
				opt.MinimumBreadcrumbLevel = LogEventLevel.Information;

				// We set the environment to Development or Production
				opt.Environment = environment;

				// We set the max breadcrumbs to retain as 15
				opt.MaxBreadcrumbs = 15;

				// Set release as the version of the native messaging host that's sending the logs
				opt.Release = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? string.Empty;

				// Track how many sessions the host runs for and auto-resolve events linked to a session after it terminates
				opt.AutoSessionTracking = true;

				// Sample all traces
				opt.TracesSampleRate = 1.0;
		};
		}
	}
}
