/*
 * NUnit tests for EDrawingsGraphicsCardClient that check the graphics mode and update flag it
 * reports for a video card. Most tests follow the same order: Init the client, flush any stored
 * card record, then seed a record with WriteRegistry or inject the current card with ReadInfo, and
 * finally read EDrawingsGraphicsMode or UpdateAvailable and assert. BeforeTest loads the expected
 * results from application settings. UseDataStubs decides whether a test injects fixed card data
 * with fixed expectations or uses the machine's own card and the expectations from settings. The
 * tests from MachineCardTest on build their own client with NewClient and always inject or expect
 * fixed data.
 */
using System;
using System.ServiceModel;
using Microsoft.Win32;
using NUnit.Framework;

namespace SolidWorks.EvaluateGraphicsClient
{
	
	[TestFixture]
	public class EDrawingsGraphicsCardClientTest
	{
		/// <summary>
		/// NUnit uses one fixture instance for all its tests, so every test that goes through
		/// Client shares this object, and BeforeTest calls Init on it again before each test.
		/// </summary>
		EDrawingsGraphicsCardClient m_Client = new EDrawingsGraphicsCardClient();

		/// <summary>
		/// These defaults are replaced in BeforeTest, so only the settings values reach the
		/// assertions.
		/// </summary>
		EvaluateGraphicsCard.EDrawingsGraphicsMode m_ExpectedTestMode = EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl;
		bool m_ExpectedUpdateAvailable  = false;

		/// <summary>
		/// When true, tests inject known cards and assert fixed modes; when false, they read the
		/// real card and compare against m_ExpectedTestMode or m_ExpectedUpdateAvailable.
		/// </summary>
		bool m_UseDataStubs = false;

		[SetUp]
		public void BeforeTest()
		{
			// UnlistedCardTest reads the stored GraphicsMode value under this same key path in
			// HKEY_CURRENT_USER.
			Client.Init("Software\\eDrawings\\e2013", "");

			// The setting is held as a number and cast to the enum, and a number outside the
			// enum's defined values still casts without error.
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
	        // Nothing is asserted here, so the test fails only if one of these properties throws.
	        Console.WriteLine(Client.HardwareModel);
	        Console.WriteLine(Client.VideoManufacturer);
	        Console.WriteLine(Client.VideoDriverName);
	        Console.WriteLine(Client.VideoVersion);
	        Console.WriteLine(Client.OSVersion);
		}
		
		[Test]
		public void NoStoredVideoCardInfoTest()
		{
			// The flush comes first so that a record stored by an earlier test on the shared
			// client cannot decide the result.
			Client.FlushStoredVideoCardInfo();	
			if (m_UseDataStubs)
			{
				// The injected mode is EgmCardNotFound, yet the stub branch expects
				// EgmHardwareOgl, so the mode is expected to be evaluated and not copied from
				// ReadInfo.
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
				GraphicsCardInfo currentinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				// The stored record matches the current card in every field except mode.
				GraphicsCardInfo saveinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl);
				Client.WriteRegistry(saveinfo);
				Client.ReadInfo = currentinfo;
			}
			else
			{
				// The record stores m_ExpectedTestMode for the real card, so an unchanged card
				// should yield that same mode.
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
				// This card has an empty driver name and version, and EgmCardNotFound is expected
				// even though the injected mode is EgmSoftwareOgl.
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
			// edMode is never asserted, but it is read before UpdateAvailable, the same order
			// IISServerTest uses.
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

		/// <summary>
		/// The added tests use a client of their own, so that the shared one keeps the machine's
		/// card when UseDataStubs is false.
		/// </summary>
		EDrawingsGraphicsCardClient NewClient()
		{
			EDrawingsGraphicsCardClient client = new EDrawingsGraphicsCardClient();
			// It uses the same registry path as BeforeTest, so these clients share stored records
			// with the fixture's client.
			client.Init("Software\\eDrawings\\e2013", "");
			return client;
		}

		[Test]
		public void MachineCardTest()
		{
			// A fresh client reads the current card from HKEY_LOCAL_MACHINE: the machine stand-in
			// under stubs/machine when run by run.sh.
			EDrawingsGraphicsCardClient client = NewClient();
			// These fixed values pass only when the HKEY_LOCAL_MACHINE data holds exactly this
			// card and OS.
			Assert.AreEqual("Dell Inc.", client.HardwareModel);
			Assert.AreEqual("NVIDIA", client.VideoManufacturer);
			Assert.AreEqual("NVIDIA Quadro P2000", client.VideoDriverName);
			Assert.AreEqual("27.21.14.5671", client.VideoVersion);
			Assert.AreEqual("Windows 10 Pro", client.OSVersion);
		}

		[Test]
		public void IISServerTest()
		{
			EDrawingsGraphicsCardClient client = NewClient();
			client.FlushStoredVideoCardInfo();
			// The settings indexer changes only the in-memory value for this process, and the
			// finally block sets it back.
			global::eDrawingsGraphicsCardClient.Properties.Settings.Default["Use_IIS_Server"] = true;
			try
			{
				// This is the same card as in the stub branch of
				// DoNotHaveLatestCertifiedDriverTest, and through the server setting it is
				// expected to give hardware mode with an update available.
				client.ReadInfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro FX 3400/1400", "6.14.10.7757", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
				EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = client.EDrawingsGraphicsMode;
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmHardwareOgl, "Failed - mode = {0}", edMode);
				Assert.IsTrue(client.UpdateAvailable, "Failed - update = {0}", client.UpdateAvailable);

				// A second ReadInfo on the same client is expected to produce a fresh result, here
				// EgmCardNotFound for the invalid card.
				client.ReadInfo = new GraphicsCardInfo("Dell", "QA Invalid card", "", "", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl);
				edMode = client.EDrawingsGraphicsMode;
				Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound, "Failed - mode = {0}", edMode);
			}
			finally
			{
				// The flag is reset to false, not to whatever value it had before the test.
				global::eDrawingsGraphicsCardClient.Properties.Settings.Default["Use_IIS_Server"] = false;
			}
		}

		[Test]
		public void StoredModeWinsTest()
		{
			// The service passes this card, but the unchanged stored record says EgmSoftwareOgl.
			EDrawingsGraphicsCardClient client = NewClient();
			client.FlushStoredVideoCardInfo();
			GraphicsCardInfo saveinfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl);
			client.WriteRegistry(saveinfo);
			// Card fields match the stored record, so its EgmSoftwareOgl is expected over the mode
			// this card would otherwise get.
			client.ReadInfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro4 900/750/700 XGL", "6.13.10.2832", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
			EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = client.EDrawingsGraphicsMode;
			Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl, "Failed - mode = {0}", edMode);
		}

		[Test]
		public void UnlistedCardTest()
		{
			EDrawingsGraphicsCardClient client = NewClient();
			client.FlushStoredVideoCardInfo();
			// This model and version appear in no other test, and EgmSoftwareOgl is the expected
			// result.
			client.ReadInfo = new GraphicsCardInfo("Dell", "nVidia", "Quadro FX 9999", "1.0.0.0", "WinXP", EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmCardNotFound);
			EvaluateGraphicsCard.EDrawingsGraphicsMode edMode = client.EDrawingsGraphicsMode;
			Assert.IsTrue(edMode == EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl, "Failed - mode = {0}", edMode);
			// The evaluated mode is stored with the card.
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\eDrawings\\e2013"))
			{
				// GetValue returns an object, so AreEqual compares the boxed stored value with the
				// enum cast to int.
				Assert.AreEqual((int)EvaluateGraphicsCard.EDrawingsGraphicsMode.EgmSoftwareOgl, key.GetValue("GraphicsMode"));
			}
		}
	}
}
