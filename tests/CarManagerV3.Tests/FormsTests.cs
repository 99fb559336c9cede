/*
 * UI tests that drive MainForm, CarDetailsForm and PleaseWait on the test thread. Each dialog that
 * appears is answered by a TestEnv.OnForm handler chosen by window title, and TestEnv.PumpUntil
 * runs the message loop until a condition holds. Tests that show the main window start the local
 * test server first and install a WindowsFormsSynchronizationContext, so the start-up checks can
 * run and be answered on this thread. Results are checked both in the list the window shows and in
 * the lines written to the car file.
 */
using CarManagerV3.Util;
using System.Threading;

namespace CarManagerV3.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Display text of the listed cars, in the order the list box holds them.
        /// </summary>
        static string[] Listed(MainForm main)
        {
            return TestEnv.Find<ListBox>(main, "lstCars").Items.Cast<Car>().Select(c => c.ToString()).ToArray();
        }

        /// <summary>
        /// Shows the window and waits for its start to finish: the car data refresh, then the
        /// update check, whose prompt is read and dismissed.
        /// </summary>
        static string[] ShowAndDismissUpdate(MainForm main)
        {
            // Showing the window starts the car data refresh and update check, which go to the
            // test server.
            TestEnv.StartServer();
            // Lets awaited start-up work continue on this thread, where PumpUntil runs it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string[] versions = null;
            // The handler records both version labels before dismissing, so the caller can check
            // what was offered.
            using (TestEnv.OnForm("Update Car Manager 3", f =>
            {
                versions = new[] { "lblInstalledVersion", "lblLatestVersion" }.Select(n => TestEnv.Find<Label>(f, n).Text).ToArray();
                TestEnv.Click(f, "Dismiss");
            }))
            {
                main.Show();
                // Waits for both the handler to have run and its window to be gone, so no prompt
                // is still open when the next dialog is expected.
                TestEnv.PumpUntil(() => versions != null && !Application.OpenForms.Cast<Form>().Any(f => f.Text == "Update Car Manager 3"));
            }
            return versions;
        }

        [Fact]
        public void StartWithAFileListsItsCarsInOrder()
        {
            // Order fields are 2 for the Audi and 1 for the BMW, so the list follows Order, not
            // the line order in the file.
            string path = TestEnv.CarFile("a;Audi;A4;2020;Red;1;2;2", "b;BMW;X5;2018;Black;1;2;1");
            using (var main = new MainForm(path))
            {
                Assert.Equal(new[] { "BMW X5 (2018)", "Audi A4 (2020)" }, Listed(main));
                Assert.Contains(Path.GetFileName(path), main.Text);
            }
        }

        [Fact]
        public void StartFillsAnEmptyDataLocation()
        {
            // An empty setting must be filled by the constructor; finally puts back the test data
            // folder that other tests rely on.
            Properties.Settings.Default.DataLocation = "";
            try
            {
                using (new MainForm(null)) { }
                string expected = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CarManagerV3");
                Assert.Equal(expected, Properties.Settings.Default.DataLocation);
            }
            finally
            {
                Properties.Settings.Default.DataLocation = TestEnv.DataDir;
            }
        }

        [Fact]
        public void DeclinedMigrationLeavesThePreviousFileOpen()
        {
            // The second file's line has seven fields, the format the migration prompt is about.
            string good = TestEnv.CarFile("a;Audi;A4;2020;Red;1;2;1");
            string legacy = TestEnv.CarFile("b;BMW;X5;2018;Black;1;2");
            using (var main = new MainForm(good))
            using (TestEnv.OnForm("Migration Needed", f => TestEnv.Click(f, "No")))
            using (TestEnv.OnForm("Unsupported Format", f => TestEnv.Click(f, "OK")))
            {
                // Declining migration and acknowledging the format message must leave the first
                // file loaded and named in the title.
                main.OpenFile(legacy);
                Assert.Equal(new[] { "Audi A4 (2020)" }, Listed(main));
                Assert.Contains(Path.GetFileName(good), main.Text);
            }
            // A car created afterwards goes to the first file, adding a second line, while the
            // declined file stays as it was.
            StateManager.CreateCar("Ford", "Focus", 2015, "Blue", 1, 2);
            Assert.Equal(2, File.ReadAllLines(good).Length);
            Assert.Equal(new[] { "b;BMW;X5;2018;Black;1;2" }, File.ReadAllLines(legacy));
        }

        [Fact]
        public void RecentFilesMenuListsOpenedFilesNewestFirstAndReopensThem()
        {
            string first = TestEnv.CarFile("a;Audi;A4;2020;Red;1;2;1");
            string second = TestEnv.CarFile("b;BMW;X5;2018;Black;1;2;1");
            using (var main = new MainForm(first))
            {
                // Opening the second file makes it the newest recent entry, ahead of the first.
                main.OpenFile(second);
                var menu = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                // Items in the File menu are New, Open, Recent files and Clear recent files, so
                // index 2 is the recent list.
                var recent = (ToolStripMenuItem)menu.DropDownItems[2];
                // The recent list is filled when the File menu opens, so it must be opened before
                // it is read.
                menu.ShowDropDown();
                Assert.Equal(new[] { second, first }, recent.DropDownItems.Cast<ToolStripItem>().Take(2).Select(i => i.Text));

                // The second entry is the first file, which is reopened.
                recent.DropDownItems[1].PerformClick();
                Assert.Equal(new[] { "Audi A4 (2020)" }, Listed(main));

                // Index 3 clears the list; closing and reopening the menu rebuilds it, now empty.
                menu.DropDownItems[3].PerformClick();
                menu.HideDropDown();
                menu.ShowDropDown();
                Assert.Empty(recent.DropDownItems);
                menu.HideDropDown();
            }
        }

        [Fact]
        public void NewFileIsCreatedInItsFolderAndOpened()
        {
            // A fresh folder that does not exist yet, so the test also shows that the folder is
            // created.
            string path = Path.Combine(TestEnv.Root, Guid.NewGuid().ToString("N"), "new.csv");
            using (var main = new MainForm(null))
            {
                // The update prompt is answered first, so the next dialog met is the save dialog.
                ShowAndDismissUpdate(main);
                using (TestEnv.OnForm("Save As", f =>
                {
                    // The enabled, editable combo box is taken as the file name field of the save
                    // dialog.
                    f.Controls.OfType<ComboBox>().First(c => c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    TestEnv.Click(f, "Save");
                }))
                {
                    ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
                }
                Assert.Contains("new.csv", main.Text);
            }
            // A new file starts empty and becomes the newest recent path.
            Assert.Equal("", File.ReadAllText(path));
            Assert.Equal(path, SafeManager.GetRecentPaths()[0]);
        }

        [Fact]
        public void StartFetchesCarDataOnceAndOffersTheNewerRelease()
        {
            // The completion data file that the start-up refresh writes into the data folder.
            string file = Path.Combine(TestEnv.DataDir, "car_data.json");
            string[] versions;
            using (var main = new MainForm(null))
            {
                versions = ShowAndDismissUpdate(main);
            }
            // The installed version comes from TestEnv and the latest release from the test
            // server.
            Assert.Equal(new[] { "Your version: " + TestEnv.InstalledVersion, "Latest version: v3.1.0" }, versions);
            Assert.Contains("Model Y", CarCompletions.GetCarModels("tesla"));
            Assert.Contains("\"Tesla\"", File.ReadAllText(file));
            // The start-up fetch stores its time, which the second fetch below is measured
            // against.
            Assert.True(DateTime.Now - Properties.Settings.Default.LastFetchedAutoCompletions < TimeSpan.FromHours(1));

            // Within FetchAutoCompletionsInterval nothing is fetched again.
            File.Delete(file);
#pragma warning disable xUnit1031 // The window's message loop belongs to this thread.
            CarCompletions.FetchCarCompletionDataFromUrls().Wait();
#pragma warning restore xUnit1031
            // The deleted file is not written again, proving no second download happened.
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void AddCarSavesANewCarAndListsIt()
        {
            // The existing car has order 1, so the new car must be saved with order 2.
            string path = TestEnv.CarFile("a;Audi;A4;2020;Red;1;2;1");
            string label = null;
            using (var main = new MainForm(path))
            {
                ShowAndDismissUpdate(main);
                using (TestEnv.OnForm("Details", f =>
                {
                    // Before saving, the id label of a new car reads "New Car".
                    label = TestEnv.Find<Label>(f, "lblID").Text;
                    TestEnv.Find<TextBox>(f, "tbxMake").Text = "Volvo";
                    TestEnv.Find<TextBox>(f, "tbxModel").Text = "XC60";
                    TestEnv.Click(f, "Save");
                }))
                {
                    TestEnv.Find<Button>(main, "btnAddCar").PerformClick();
                }
                // Only make and model are typed; the year defaults to the current one.
                Assert.Equal(new[] { "Audi A4 (2020)", $"Volvo XC60 ({DateTime.Now.Year})" }, Listed(main));
            }
            Assert.Equal("New Car", label);
            string[] saved = File.ReadAllLines(path)[1].Split(';');
            // The saved id is generated with 6 characters; the other fields keep the form's
            // defaults: color "Color", mileage 0 and price 0.
            Assert.Equal(6, saved[0].Length);
            Assert.Equal(new[] { "Volvo", "XC60", DateTime.Now.Year.ToString(), "Color", "0", "0", "2" }, saved.Skip(1));
        }
    }

    public class CarDetailsFormTests
    {
        /// <summary>
        /// Loads the file through StateManager and returns its car, so saving from the form writes
        /// back to this file.
        /// </summary>
        static Car OpenFileWithAudi(out string path)
        {
            TestEnv.StartServer();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            path = TestEnv.CarFile("abc123;Audi;A4;2020;Red;1;2;1");
            StateManager.setFilePath(path);
            return StateManager.GetCarById("abc123");
        }

        [Fact]
        public void EditWritesValidValuesBackAndSaves()
        {
            Car car = OpenFileWithAudi(out string path);
            bool refused = false;
            string age = null;
            string[] models = null;
            bool buttonsShown = false;
            using (var details = new CarDetailsForm(car))
            using (TestEnv.OnForm("Invalid Input", f => { refused = true; TestEnv.Click(f, "OK"); }))
            using (TestEnv.OnForm("Details", f =>
            {
                var year = TestEnv.Find<NumericUpDown>(f, "nudYear");
                // The year box refuses 1800 and keeps 2020.
                year.Value = 1800;
                Assert.Equal(2020, year.Value);
                year.Value = DateTime.Now.Year - 1;
                // The age box follows the year: one year back reads "1 year".
                age = TestEnv.Find<TextBox>(f, "tbxAge").Text;
                // Model suggestions must be exactly those CarCompletions gives for the make.
                models = TestEnv.Find<TextBox>(f, "tbxModel").AutoCompleteCustomSource.Cast<string>().ToArray();
                // Maps each button onto the form's client area and requires it to lie fully
                // inside, so neither button is cut off.
                buttonsShown = new[] { "btnSave", "btnDelete" }.Select(n => TestEnv.Find<Button>(f, n)).All(b => f.ClientRectangle.Contains(f.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))));
                // A blank make is refused, so the saved line keeps Audi while the new model, year
                // and price are written.
                TestEnv.Find<TextBox>(f, "tbxMake").Text = " ";
                TestEnv.Find<TextBox>(f, "tbxModel").Text = "A6";
                TestEnv.Find<NumericUpDown>(f, "nudPrice").Value = 9500.5m;
                TestEnv.Click(f, "Save");
            }))
            {
                details.ShowDialog();
            }
            Assert.True(refused);
            Assert.True(buttonsShown);
            Assert.Equal("1 year", age);
            Assert.Equal(CarCompletions.GetCarModels("Audi"), models);
            Assert.Equal(new[] { $"abc123;Audi;A6;{DateTime.Now.Year - 1};Red;1;{9500.5m};1" }, File.ReadAllLines(path));
        }

        [Fact]
        public void DeleteRemovesASavedCarAfterAskingAndJustClosesANewOne()
        {
            Car car = OpenFileWithAudi(out string path);
            bool asked = false;
            // Stays null if the handler never ran, so the later assertion fails in that case too.
            bool? keyTaken = null;
            using (TestEnv.OnForm("Delete Car", f => { asked = true; TestEnv.Click(f, "Yes"); }))
            {
                using (TestEnv.OnForm("Details", f =>
                {
                    // In a text box the Delete key is left to the box, to delete a character.
                    var make = TestEnv.Find<TextBox>(f, "tbxMake");
                    make.Focus();
                    var key = Message.Create(make.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
                    // False means nothing handled the key before the text box got it.
                    keyTaken = make.PreProcessMessage(ref key);
                    TestEnv.Click(f, "Delete");
                }))
                using (var details = new CarDetailsForm(new Car("0", "Make", "Model", 2020, "Color", 0, 0)))
                {
                    // A car with id "0" is not yet saved, so Delete closes the window without
                    // asking.
                    details.ShowDialog();
                }
                Assert.False(asked);
                Assert.False(keyTaken);

                // For the saved car the deletion is confirmed and its line removed, leaving the
                // file empty.
                using (TestEnv.OnForm("Details", f => TestEnv.Click(f, "Delete")))
                using (var details = new CarDetailsForm(car))
                {
                    details.ShowDialog();
                }
            }
            Assert.True(asked);
            Assert.Empty(File.ReadAllLines(path));
        }
    }

    public class PleaseWaitTests
    {
        [Fact]
        public void BarKeepsMovingWhileTheWindowIsOpen()
        {
            using (var wait = new PleaseWait("Downloading the newest version..."))
            {
                wait.Show();
                var bar = TestEnv.Find<AnimatedProgressBar>(wait, "animatedProgressBar1");
                // Middle pixel row of the bar, as a text of ARGB values, to compare frames.
                string Row()
                {
                    using (var bitmap = new Bitmap(bar.Width, bar.Height))
                    {
                        bar.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bar.Size));
                        return string.Join(",", Enumerable.Range(0, bar.Width).Select(x => bitmap.GetPixel(x, bar.Height / 2).ToArgb()));
                    }
                }
                string first = Row();
                // Pumps messages until a frame differs from the first, which needs the bar's timer
                // to be running.
                TestEnv.PumpUntil(() => Row() != first, 5);
                Assert.Equal("Downloading the newest version...", TestEnv.Find<Label>(wait, "lblContent").Text);
            }
        }
    }
}
