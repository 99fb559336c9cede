/*
 * Tests of the car suggestions, the update lookup and download, and picture fetching against the
 * local server that TestEnv starts. CarCompletions.carBrands and the settings are static and
 * shared by all tests, so each test that changes them saves the old value and restores it in
 * finally. Picture tests check which picture arrived by the colour of one pixel.
 */
using CarManagerV3.Classes;
using CarManagerV3.Manager;
using CarManagerV3.Util;
using System.Drawing.Imaging;

namespace CarManagerV3.Tests
{
    public class CarCompletionsTests
    {
        [Fact]
        public void ModelsAreFoundByMakeInAnyCase()
        {
            // carBrands is static and shared with the other tests, so it is saved here and
            // restored in finally.
            List<CarManufacturer> before = CarCompletions.carBrands;
            CarCompletions.carBrands = new List<CarManufacturer> { new CarManufacturer("Skoda") { Models = { "Octavia" } } };
            try
            {
                // Makes match in any letter case; an unknown make gives an empty list.
                Assert.Equal(new[] { "Octavia" }, CarCompletions.GetCarModels("sKODA"));
                Assert.Empty(CarCompletions.GetCarModels("Trabant"));
            }
            finally
            {
                CarCompletions.carBrands = before;
            }
        }

        [Fact]
        public void DataFileReplacesTheSuggestionsOnlyWhenItHoldsMakes()
        {
            string folder = Path.Combine(TestEnv.Root, Guid.NewGuid().ToString("N"));
            string file = Path.Combine(folder, "car_data.json");
            List<CarManufacturer> before = CarCompletions.carBrands;
            Properties.Settings.Default.DataLocation = folder;
            try
            {
                // Without a file the list stays, and the data folder is made for the download.
                CarCompletions.UpdateCarCompletionData(skipOnlineUpdate: true);
                Assert.True(Directory.Exists(folder));

                // An empty object and text that is not JSON must both leave the very same list in
                // place.
                foreach (string useless in new[] { "{}", "not json" })
                {
                    File.WriteAllText(file, useless);
                    CarCompletions.UpdateCarCompletionData(skipOnlineUpdate: true);
                    Assert.Same(before, CarCompletions.carBrands);
                }

                // The file is a JSON object mapping each make to its list of models.
                File.WriteAllText(file, "{\"Lada\":[\"Niva\",\"Samara\"]}");
                CarCompletions.UpdateCarCompletionData(skipOnlineUpdate: true);
                Assert.Equal(new[] { "Lada" }, CarCompletions.GetCarBrands());
                Assert.Equal(new[] { "Niva", "Samara" }, CarCompletions.GetCarModels("lada"));
            }
            finally
            {
                CarCompletions.carBrands = before;
                Properties.Settings.Default.DataLocation = TestEnv.DataDir;
            }
        }
    }

    public class UpdaterTests
    {
        [Fact]
        public void IsNewerVersionComparesVersionNumbers()
        {
            // A leading "v" makes no difference, 3.0.9 is not newer than 3.1, a null latest
            // version is never newer, and any latest version is newer than a null one.
            Assert.True(Updater.IsNewerVersion("v3.1.0", "3.0.0.0"));
            Assert.False(Updater.IsNewerVersion("v3.0.0", "3.0.0"));
            Assert.False(Updater.IsNewerVersion("3.0.9", "v3.1"));
            Assert.False(Updater.IsNewerVersion(null, "1.0"));
            Assert.True(Updater.IsNewerVersion("1.0", null));
        }

        [Fact]
        public void LatestReleaseAndNewerPreReleaseAreFound()
        {
            TestEnv.StartServer();
            // The test server offers v3.1.0 as a release and v3.2.0-beta.1 as a pre-release.
            Assert.True(Updater.IsUpdateAvailable());
            Assert.Equal("v3.1.0", Updater.GetLatestVersion());
            // The pre-release check is read after each lookup and follows the most recent one.
            Assert.False(Updater.IsLatestVersionPrerelease());

            Assert.Equal("v3.2.0-beta.1", Updater.GetLatestVersion(includePreRelease: true));
            Assert.True(Updater.IsLatestVersionPrerelease());
        }

        [Fact]
        public void NewestInstallerIsDownloadedToTheTempFolder()
        {
            TestEnv.StartServer();
            // The installer is saved under a name built from the latest tag, so an old copy is
            // deleted first.
            string target = Path.Combine(Path.GetTempPath(), "CarManagerInstaller_v3.1.0.msi");
            File.Delete(target);
            try
            {
                Updater.DownloadNewestInstaller();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Launching the installer is the host's part, which Mono cannot do.
            }
            // The file must hold exactly the body the test server serves for the 3.1.0 installer.
            Assert.Equal("carmanager-3 v3.1.0 CarManagerSetup-3.1.0.msi\n", File.ReadAllText(target));
        }
    }

    public class ImageManagerTests
    {
        [Fact]
        public void PictureIsDownloadedOnceIntoTheImagesFolder()
        {
            TestEnv.StartServer();
            var car = new Car("0", "Audi", "A4", 2020, "Red", 0, 0);
            // The place where a downloaded picture is stored and where a stored one is looked up
            // first.
            string path = ImageManager.GetImagePath(car);

            using (var image = (Bitmap)ImageManager.GetImage(car))
            {
                // The colour shows that the picture served for this car arrived.
                Assert.Equal(Color.FromArgb(200, 30, 30), image.GetPixel(5, 5));
            }
            Assert.True(File.Exists(path));

            // A stored picture is loaded as it is, not downloaded again.
            using (var stored = new Bitmap(3, 2)) stored.Save(path, ImageFormat.Png);
            // A width of 3 shows the stored file was loaded instead of a new download.
            using (Image image = ImageManager.GetImage(car))
            {
                Assert.Equal(3, image.Width);
            }
        }

        [Fact]
        public void FailedDownloadAsksForCredentialsAndRetriesWithThem()
        {
            // This server requires credentials and returns its own URL for the image server
            // setting.
            string url = TestEnv.StartServer("driver:secret");
            var car = new Car("0", "Volvo", "XC60", 2021, "Blue", 0, 0);
            int asked = 0;
            // Points picture downloads at that server; finally restores the usual test server.
            Properties.Settings.Default["ImageServerUrl"] = url;
            try
            {
                using (TestEnv.OnForm("Image Server Credentials", f =>
                {
                    asked++;
                    TestEnv.Find<TextBox>(f, "tbxUserName").Text = "driver";
                    TestEnv.Find<TextBox>(f, "tbxPassword").Text = "secret";
                    TestEnv.Click(f, "OK");
                }))
                using (var image = (Bitmap)ImageManager.GetImage(car))
                {
                    Assert.Equal(Color.FromArgb(30, 60, 200), image.GetPixel(5, 5));
                }
            }
            finally
            {
                Properties.Settings.Default["ImageServerUrl"] = TestEnv.ServerUrl;
            }
            // Asked exactly once: the retry with the entered credentials succeeds without asking
            // again.
            Assert.Equal(1, asked);
        }
    }
}
