/*
 * Checks that the Sentry-enriched logger turns an error into a Sentry event whose single
 * breadcrumb is the earlier information message.
 */
using Serilog;

namespace DeepL.NativeMessagingHost.Sentry.Tests;

[TestClass]
public class SentrySerilogConfigurationEnricherTests
{
	[TestMethod]
	public void SendsErrorWithInformationBreadcrumb()
	{
		HttpClient.DefaultProxy = new System.Net.WebProxy( "http://localhost:9" );
		var logger = new SentrySerilogConfigurationEnricher().Enrich( new LoggerConfiguration() ).CreateLogger();
		SentryEvent sent = null;
		// Returning null drops the event after it is recorded, so nothing is sent.
		SentrySdk.ConfigureScope( s => s.AddEventProcessor( e => { sent = e; return null; } ) );
		logger.Information( "Started {N}", 1 );
		logger.Error( "Failed {N}", 2 );
		Assert.AreEqual( "Failed 2", sent?.Message?.Message );
		Assert.AreEqual( "Started 1", sent.Breadcrumbs.Single().Message );
	}
}
