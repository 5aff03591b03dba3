using System;
using System.ServiceModel;
using Microsoft.Win32;
using NUnit.Framework;

namespace SolidWorks.EvaluateGraphicsClient
{
	
	/// <summary>
	/// Tests share one client and its stored registry data, so each test flushes the stored card
	/// info first. The tests also write to the registry key given to Init.
	/// </summary>
	[TestFixture]
	public class EDrawingsGraphicsCardClientTest
	{
		EDrawingsGraphicsCardClient m_Client = new EDrawingsGraphicsCardClient();

		/// <summary>
		/// These initial values only apply until the SetUp step. The settings always overwrite them
		/// before each test.
		/// </summary>
		EvaluateGraphicsCard.EDrawingsGraphicsMode m_ExpectedTestMode = EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl;
		bool m_ExpectedUpdateAvailable  = false;

		/// <summary>
		/// When true, tests use fixed sample card data and expect fixed results. When false, they
		/// read the real machine and compare against the expected values from the settings.
		/// </summary>
		bool m_UseDataStubs = false;

		[SetUp]
		public void BeforeTest()
		{
			Client.Init("Software\\eDrawings\\e2013", "");

			// The setting is cast straight to the enum, so it must hold a valid
			// EDrawingsGraphicsMode value.
			m_ExpectedTestMode = (EvaluateGraphicsCard.EDrawingsGraphicsMode)global::eDrawingsGraphicsCardClient.Properties.Settings.Default.ExpectedTestMode;
			m_ExpectedUpdateAvailable = global::eDrawingsGraphicsCardClient.Properties.Settings.Default.ExpectedUpdateAvailable;
			m_UseDataStubs = global::eDrawingsGraphicsCardClient.Properties.Settings.Default.UseDataStubs;		
		}
		
		public EDrawingsGraphicsCardClient Client
		{
			get { return m_Client; }
		}
		
		[Test]
		public void IdentifyCardTest()
		{
	        Console.WriteLine(Client.HardwareModel);
	        Console.WriteLine(Client.VideoManufacturer);
	        Console.WriteLine(Client.VideoDriverName);
	        Console.WriteLine(Client.VideoVersion);
	        Console.WriteLine(Client.OSVersion);
		}
		
		[Test]
		public void NoStoredVideoCardInfoTest()
		{
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				// The mode passed in with the sample data is not the expected result. The client
				// reports EgmHardwareOgl for this card even though the sample says
				// EgmCardNotFound.
				GraphicsCardInfo info = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				Client.ReadInfo = info;
			}
	        EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = Client.EDrawingsGraphicsMode;
			if (m_UseDataStubs)
			{
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl, "Failed - mode = {0}", edMode);
			}
			else
			{
				Assert.IsTrue(edMode == m_ExpectedTestMode, "Failed - mode = {0}", edMode);
			}
		}
		
		[Test]
		public void VideoCardChangedTest()
		{
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				GraphicsCardInfo zeroinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "0.0.0.0", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				// The stored info is written before ReadInfo is set, so the client compares the
				// new current info against this stored record.
				Client.WriteRegistry(zeroinfo);
				GraphicsCardInfo info = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				Client.ReadInfo = info;
			}
			else
			{
				GraphicsCardInfo zeroinfo = new GraphicsCardInfo(Client.HardwareModel, Client.VideoManufacturer, Client.VideoDriverName, "0.0.0.0", Client.OSVersion, EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				Client.WriteRegistry(zeroinfo);
			}
	        EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = Client.EDrawingsGraphicsMode;
			if (m_UseDataStubs)
			{
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl, "Failed - mode = {0}", edMode);
			}
			else
			{
				Assert.IsTrue(edMode == m_ExpectedTestMode, "Failed - mode = {0}", edMode);
			}
		}
		
		[Test]
		public void VideoCardInfoNotChangedTest()
		{
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				// The two records differ only in their graphics mode. The stored record's
				// EgmHardwareOgl is the expected result.
				GraphicsCardInfo currentinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				GraphicsCardInfo saveinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl);
				Client.WriteRegistry(saveinfo);
				Client.ReadInfo = currentinfo;
			}
			else
			{
				// Storing exactly what the machine reports, together with the expected mode,
				// leaves the info unchanged since the last run.
				GraphicsCardInfo saveinfo = new GraphicsCardInfo(Client.HardwareModel, Client.VideoManufacturer, Client.VideoDriverName, Client.VideoVersion, Client.OSVersion, m_ExpectedTestMode);
				Client.WriteRegistry(saveinfo);
			}
	        EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = Client.EDrawingsGraphicsMode;
			if (m_UseDataStubs)
			{
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl, "Failed - mode = {0}", edMode);
			}
			else
			{
				Assert.IsTrue(edMode == m_ExpectedTestMode, "Failed - mode = {0}", edMode);
			}
		}
		
		[Test]
		public void InvalidCardTest()
		{
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				// An empty driver name and version should produce EgmCardNotFound, whatever mode
				// the sample data carries.
				GraphicsCardInfo info = new GraphicsCardInfo("Dell", "QA Invalid card", "", "", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl);
				Client.ReadInfo = info;
			}
	        EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = Client.EDrawingsGraphicsMode;
			if (m_UseDataStubs)
			{
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound, "Failed - mode = {0}", edMode);
			}
			else
			{
				Assert.IsTrue(edMode == m_ExpectedTestMode, "Failed - mode = {0}", edMode);
			}
		}
		
		[Test]
		public void DoNotHaveLatestCertifiedDriverTest()
		{
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				GraphicsCardInfo info = new GraphicsCardInfo("Dell", "nVidia", "Quadro FX 3400/1400", "6.14.10.7757", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl);
				Client.ReadInfo = info;
			}
			// The mode is read before UpdateAvailable, which may depend on the evaluation that
			// reading the mode performs.
			EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = Client.EDrawingsGraphicsMode;
			bool updateAvailable = Client.UpdateAvailable;
			if (m_UseDataStubs)
			{
				Assert.IsTrue(updateAvailable, "Failed - update = {0}", updateAvailable);
			}
			else
			{
				Assert.IsTrue(updateAvailable == m_ExpectedUpdateAvailable, "Failed - update = {0}", updateAvailable);
			}
		
		}
	}
}
