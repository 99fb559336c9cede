/*
 * Tests for SafeManager and StateManager that work on real car files made by TestEnv and answer
 * each dialog by its title through a handler. They cover reading, the legacy migration prompt, the
 * recent-paths list, folder setup and StateManager's create, update and remove. Each path-based
 * test calls StateManager.setFilePath first, so later reads and writes use that file.
 */
namespace CarManagerV3.Tests
{
    public class SafeManagerTests
    {
        [Fact]
        public void ReadCarsSkipsBlankAndBadLinesRenumbersOrdersAndSaveCarsWritesThemBack()
        {
            // Ids come out a, b, c because a's stored order is 3. The b and c rows both hold 7 and
            // keep their file order. The blank line and the "not a car" line are skipped behind at
            // least one warning dialog.
            string path = TestEnv.CarFile("b;BMW;X5;2018;Black;1;2;7", "", "not a car", "a;Audi;A4;2020;Red;1;2;3", "c;Ford;Focus;2015;Blue;1;2;7");
            bool warned = false;
            List<Car> cars;
            // The handler clicks OK so the warning closes and ReadCars can return. Disposing it
            // stops answering that title.
            using (TestEnv.OnForm("Parsing Warning", f => { warned = true; TestEnv.Click(f, "OK"); }))
            {
                cars = SafeManager.ReadCars(path);
            }

            Assert.True(warned);
            Assert.Equal(new[] { "a", "b", "c" }, cars.Select(c => c.Id));
            Assert.Equal(new[] { 1, 2, 3 }, cars.Select(c => c.Order));

            // The order field is written from the renumbered values 1, 2, 3, not from the 7, 3, 7
            // that were read.
            SafeManager.SaveCars(path, cars);
            Assert.Equal(new[] { "a;Audi;A4;2020;Red;1;2;1", "b;BMW;X5;2018;Black;1;2;2", "c;Ford;Focus;2015;Blue;1;2;3" }, File.ReadAllLines(path));
        }

        [Fact]
        public void LegacyFileIsMigratedOnlyWhenTheUserAgrees()
        {
            // These rows have seven fields and no order field, which is what makes them legacy.
            string[] legacy = { "a;Audi;A4;2020;Red;1;2", "b;BMW;X5;2018;Black;1;2" };
            string path = TestEnv.CarFile(legacy);
            int asked = 0;

            StateManager.setFilePath(path);
            using (TestEnv.OnForm("Migration Needed", f => { asked++; TestEnv.Click(f, "No"); }))
            using (TestEnv.OnForm("Unsupported Format", f => TestEnv.Click(f, "OK")))
            {
                // Answering No leads to the Unsupported Format notice and then a LegacyException.
                // The next assertion shows the file is left untouched.
                Assert.Throws<LegacyException>(() => SafeManager.ReadCars(path));
            }
            Assert.Equal(legacy, File.ReadAllLines(path));

            // Opening the file again asks again, once for all its legacy lines.
            StateManager.setFilePath(path);
            using (TestEnv.OnForm("Migration Needed", f => { asked++; TestEnv.Click(f, "Yes"); }))
            {
                Assert.Equal(2, SafeManager.ReadCars(path).Count);
            }
            // Two answers over two opens of a two-line file means one prompt per open, not one per
            // line.
            Assert.Equal(2, asked);
            // Migration appends each row's position as its order.
            Assert.Equal(new[] { "a;Audi;A4;2020;Red;1;2;1", "b;BMW;X5;2018;Black;1;2;2" }, File.ReadAllLines(path));
        }

        [Fact]
        public void RecentPathsKeepFiveNewestFirstAndCanBeCleared()
        {
            SafeManager.ClearRecentPaths();
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Assert.Equal(documents, SafeManager.getRecentFolder());

            string[] files = Enumerable.Range(0, 6).Select(_ => TestEnv.CarFile()).ToArray();
            foreach (string file in files) SafeManager.AddRecentPath(file);
            // Adding files[2] again moves it to the front with no duplicate. files[0], the oldest
            // of six, falls off the five-entry list.
            SafeManager.AddRecentPath(files[2]);

            Assert.Equal(new[] { files[2], files[5], files[4], files[3], files[1] }, SafeManager.GetRecentPaths());
            // The folder is the newest entry's directory, and Documents when the list is empty.
            Assert.Equal(TestEnv.Root, SafeManager.getRecentFolder());

            // Only the newest entry counts for the dialogs' folder.
            SafeManager.AddRecentPath(Path.Combine(TestEnv.Root, "gone", "cars.csv"));
            // This directory does not exist, so the folder falls back to Documents.
            Assert.Equal(documents, SafeManager.getRecentFolder());

            SafeManager.ClearRecentPaths();
            Assert.Empty(SafeManager.GetRecentPaths());
        }

        [Fact]
        public void InitializingMakesFoldersAndNeverEmptiesAFile()
        {
            string path = Path.Combine(TestEnv.Root, "new", "deeper", "cars.csv");
            // With folderOnly, the directories are created but no file is.
            SafeManager.initializeFileAndFolders(path, folderOnly: true);
            Assert.True(Directory.Exists(Path.GetDirectoryName(path)));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "a;Audi;A4;2020;Red;1;2;1\n");
            // Without folderOnly, an existing file keeps its content.
            SafeManager.initializeFileAndFolders(path);
            Assert.Equal("a;Audi;A4;2020;Red;1;2;1\n", File.ReadAllText(path));
        }
    }

    public class StateManagerTests
    {
        [Fact]
        public void CarsAreCreatedUpdatedAndRemovedInTheOpenFile()
        {
            string path = TestEnv.CarFile();
            StateManager.setFilePath(path);

            // Orders follow creation, 1 then 2, and ids are six characters long.
            Car first = StateManager.CreateCar("Volvo", "XC60", 2021, "Blue", 10, 20);
            Car second = StateManager.CreateCar("Audi", "A4", 2020, "Red", 1, 2);
            Assert.Equal(1, first.Order);
            Assert.Equal(2, second.Order);
            Assert.Equal(6, first.Id.Length);
            Assert.Equal("XC60", StateManager.GetCarById(first.Id).Model);
            Assert.Null(StateManager.GetCarById("nope"));

            first.Model = "XC90";
            StateManager.UpdateCar(first);
            Assert.Equal("XC90", StateManager.GetCarById(first.Id).Model);

            StateManager.RemoveCar(second);
            // Every change rewrites the whole file, so after the removal only the updated first
            // car remains.
            Assert.Equal(new[] { first.Id + ";Volvo;XC90;2021;Blue;10;20;1" }, File.ReadAllLines(path));
            Assert.Single(StateManager.Cars);

            // A file that another program keeps from being read is not overwritten with no cars.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Write))
            using (TestEnv.OnForm("Save Error", f => TestEnv.Click(f, "OK")))
            {
                StateManager.CreateCar("Ford", "Focus", 2015, "Blue", 1, 2);
            }
            Assert.Equal(new[] { first.Id + ";Volvo;XC90;2021;Blue;10;20;1" }, File.ReadAllLines(path));
        }
    }
}
