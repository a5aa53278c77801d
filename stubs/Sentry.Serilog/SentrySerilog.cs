// Stand-in for the Sentry.Serilog package, which the registry here does not serve.
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Sentry.Serilog;

public class SentrySerilogOptions : SentryOptions
{
	public LogEventLevel MinimumBreadcrumbLevel { get; set; }
}

public static class SentrySinkExtensions
{
	public static LoggerConfiguration Sentry( this LoggerSinkConfiguration config, Action<SentrySerilogOptions> configure )
	{
		var options = new SentrySerilogOptions();
		configure( options );
		SentrySdk.Init( options );
		return config.Sink( new SentrySink(), options.MinimumBreadcrumbLevel );
	}
}

sealed class SentrySink : ILogEventSink
{
	public void Emit( LogEvent logEvent )
	{
		var message = logEvent.RenderMessage();
		// The Error threshold is fixed here; Sentry.Serilog takes it from a MinimumEventLevel
		// option.
		if ( logEvent.Level < LogEventLevel.Error )
			SentrySdk.AddBreadcrumb( message );
		else
			SentrySdk.CaptureEvent( new SentryEvent( logEvent.Exception ) { Message = message } );
	}
}
