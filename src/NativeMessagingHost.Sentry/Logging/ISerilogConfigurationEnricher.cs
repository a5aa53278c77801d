/*
 * Contract for a step that takes a Serilog logger configuration and returns one to build from.
 */
using Serilog;

namespace DeepL.NativeMessagingHost.Logging;

public interface ISerilogConfigurationEnricher
{
	LoggerConfiguration Enrich( LoggerConfiguration config );
}
