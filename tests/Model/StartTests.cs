using System.IO;
using System.Runtime.InteropServices;
using MediaEngineStub;
using Shared.Model;
using Shared.Model.Common;
using Shared.Utils;
using Xunit;
using static GARTAREL.Tests.Model.ModelHarness;

namespace GARTAREL.Tests.Model
{
    /// <summary>Start and stop of the model and the licence check GARTARELApplication makes right after.</summary>
    [Collection("C3")]
    public class StartTests
    {
        [Fact]
        public void InitializeThenShutdown()
        {
            StubMediaEngine engine;
            using (var h = new ModelHarness())
            {
                engine = h.Stub;
                Assert.True(ServiceFactory.IsInitialized);
                Assert.Equal("GARTAREL", engine.Profile);
                Assert.NotNull(EngineService);
                Assert.Equal(NetworkingState.NetworkActive, ServiceFactory.getFeelingReporterService().NetworkState);
                ServiceFactory.getCallSettingsService().UseRemoteOffer = 1;
            }
            Assert.False(ServiceFactory.IsInitialized);
            Assert.True(engine.Terminated);
            Assert.Null(EngineService);
            using (new ModelHarness()) // started again: the new engine's settings
                Assert.Equal(0, ServiceFactory.getCallSettingsService().UseRemoteOffer);
        }

        [Fact]
        public void Initialize_EngineMissingOrProfileInUse_Refused()
        {
            ServiceFactory.MediaEngineFactory = () => throw new COMException("Class not registered", unchecked((int)0x80040154));
            Assert.Equal(ControllerErrorCode.DllIsNotRegistered, Initialize().ErrorCode);

            var running = new StubMediaEngine(); // another GARTAREL holds the profile
            running.Initialize("GARTAREL");
            ServiceFactory.MediaEngineFactory = () => new StubMediaEngine();
            Assert.Equal(ControllerErrorCode.ApplicationIsAlreadyRunning, Initialize().ErrorCode);
            Assert.False(ServiceFactory.IsInitialized);
            running.Terminate();
            Ui(ServiceFactory.shutdown);
            ServiceFactory.IsShuttingDown = false;
        }

        static ControllerException Initialize() => Assert.Throws<ControllerException>(() =>
            Ui(() => ServiceFactory.initialize("GARTAREL", Shared.Model.Conference2.ConferenceServerType.SydenixC3Conference, EngineMode.Default)));

        [Fact]
        public void LicenceCheck_NoLicence_ActivationCodesRefused()
        {
            using (var h = new ModelHarness())
            {
                var licensing = ServiceFactory.getLicensingService();
                Assert.False(licensing.IsCriticalError());
                Assert.False(licensing.IsUnlimited());
                Assert.False(licensing.IsTrialPeriod());
                string file = Path.GetTempFileName();
                File.WriteAllLines(file, new[] { "1234-5678-9012", "5555-6666-7777", "proxy.example.com:8080" });
                var parser = new LicenseParser(file);
                Assert.True(parser.Parse());
                File.Delete(file);
                Assert.False(Ui(() => licensing.SetActivationCodes(parser.ActivationCodes, parser.ProxyHost, parser.ProxyPort)));
                Assert.Equal("proxy.example.com:8080", h.Stub.StubLicensing.ProxyHost + ":" + h.Stub.StubLicensing.ProxyPort);
                Assert.Equal(Licensing.LicenseReasonCode.MELR_InvalidKey, licensing.ReasonCode);
                Assert.Equal(Licensing.LicenseStatus.MEL_MISSING_OR_INVALID_LICENSE, licensing.Status);
                Assert.False(licensing.IsUnlimited() || licensing.IsTrialPeriod()); // the application would stop here
            }
        }
    }
}
