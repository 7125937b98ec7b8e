using System;
using System.Globalization;
using BriveZo.Core.Win.Licensing;
using Microsoft.Win32;
using ObreTix.Licensing;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	// Sets the evaluation's first day in the registry key the managers name, and puts back what was there.
	public class LicensingTests : IDisposable
	{
		private const string KeyPath = @"SOFTWARE\BriveZo";
		private readonly object saved;

		public LicensingTests()
		{
			using (var key = Registry.LocalMachine.CreateSubKey(KeyPath)) saved = key.GetValue(RegistryEvaluationMonitor.FirstUseValueName);
		}

		public void Dispose()
		{
			using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
			{
				if (saved == null) key.DeleteValue(RegistryEvaluationMonitor.FirstUseValueName, false);
				else key.SetValue(RegistryEvaluationMonitor.FirstUseValueName, saved);
			}
		}

		private static void FirstUsed(DateTime day)
		{
			using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
				key.SetValue(RegistryEvaluationMonitor.FirstUseValueName, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
		}

		[Fact]
		public void WithinTheTrialNoLicenceGivesAnEvaluationOfBothPrograms()
		{
			FirstUsed(DateTime.Today.AddDays(-14));

			foreach (var info in new[] { new DesktopLicenseManager().GetLicenseInfo(true), new ProxyLicenseManager().GetLicenseInfo() })
			{
				Assert.Equal(ProductEdition.Evaluation, info.Edition);
				Assert.True(info.CanUseReporter);
				Assert.True(info.CanUseDashboard);
			}
		}

		[Fact]
		public void PastTheTrialOrWithAFutureStartTheSilentCheckRefuses()
		{
			foreach (var start in new[] { DateTime.Today.AddDays(-15), DateTime.Today.AddDays(30) })
			{
				FirstUsed(start);
				Assert.Null(new DesktopLicenseManager().GetLicenseInfo(true));
				Assert.Null(new ServerLicenseManager().GetLicenseInfo(true));
				Assert.Null(new ProxyLicenseManager().GetLicenseInfo());
			}
		}

		[Fact]
		public void AnyKeyIsRefused()
		{
			FirstUsed(DateTime.Today);
			var manager = new ProxyLicenseManager();
			manager.InstallLicense(manager.GetLicenseInfo(), "ABCD-EFGH-IJKL-MNOP");
			Assert.Equal(ProductEdition.Evaluation, manager.GetLicenseInfo().Edition);

			FirstUsed(DateTime.Today.AddDays(-15));
			Assert.Null(manager.GetLicenseInfo());
		}
	}
}
