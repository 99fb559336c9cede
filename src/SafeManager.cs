using System.Collections.Generic;

namespace CarManagerV3
{
    /// <summary>
    /// Stores the car list as one CSV line per car and keeps the recently opened files list.
    /// </summary>
    internal class SafeManager
    {
        /// <summary>
        /// Errors are logged, never thrown, so callers cannot tell whether the file now exists.
        /// </summary>
        public static void InitializeFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    using (StreamWriter sw = new StreamWriter(path))
                    {
                        sw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error initializing file: " + e.Message);
            }
        }

        /// <summary>
        /// With folderOnly set, only the parent directory is created.
        /// </summary>
        public static void initializeFileAndFolders(string path, bool folderOnly = false)
        {
            try
            {
                string folder = Path.GetDirectoryName(path);

                Console.WriteLine("Initializing file and folders for path: " + path);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                if (!folderOnly)
                {
                    InitializeFile(path);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error initializing file and folders: " + e.Message);
            }
        }

        public static void EnsureDirectoryExists(string path)
        {
            try
            {
                string directory = Path.GetDirectoryName(path);
                if (directory != null && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error ensuring directory exists: " + e.Message);
            }
        }

        /// <summary>
        /// Blank lines are skipped and unparseable lines are dropped with a warning. A read error
        /// returns the cars parsed so far, and SaveCars then refuses to overwrite that existing
        /// file; only LegacyException reaches the caller.
        /// </summary>
        public static List<Car> ReadCars(string path)
        {
            List<Car> cars = new List<Car>();
            unreadPath = null;

            List<string> parsingFailedLines = new List<string>();


            bool migrationFlag = false;

            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string l;
                    while ((l = sr.ReadLine()) != null)
                    {
                        if (l == "")
                        {
                            continue;
                        }

                        // Consent is remembered per file path, so the prompt appears once even if
                        // many lines are legacy. Declining aborts the whole read.
                        if (Car.isLegacyCsvString(l))
                        {
                            var migrationConfirmed = StateManager.askForMigration();

                            if (!migrationConfirmed)
                            {
                                MessageBox.Show("The file you are trying to open is in an old format that is no longer supported. Please select a different file.", "Unsupported Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                throw new LegacyException();

                            }
                            else
                            {
                                migrationFlag = true;
                            }

                        }

                        // Legacy lines go through the same parser once migration is accepted.
                        var car = Car.FromCsvString(l);

                        if (car == null)
                        {
                            parsingFailedLines.Add(l);
                        }
                        else
                        {
                            cars.Add(car);
                        }

                    }
                    sr.Close();
                }
            }
            catch (LegacyException ex)
            {
                // Rethrown so the caller can reject the file; the general handler below would
                // otherwise swallow it.
                throw ex;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error reading cars from file: " + e.Message);
                unreadPath = File.Exists(path) ? path : null;
            }

            if (parsingFailedLines.Count > 0)
            {
                Console.Error.WriteLine($"Warning: {parsingFailedLines.Count} lines could not be parsed and were skipped.");
                foreach (var line in parsingFailedLines)
                {
                    Console.Error.WriteLine("Failed line: " + line);
                }

                MessageBox.Show($"Warning: {parsingFailedLines.Count} lines in the file could not be parsed and were skipped. Check the console for details.", "Parsing Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }



            // Orders are renumbered 1..n by their current order, e.g. 3, 7, 7 become 1, 2, 3.
            cars = StateManager.normalizeOrders(cars);
            cars = cars.OrderBy(c => c.Order).ToList();

            // The file is rewritten at once in the current format, so migration happens only once
            // per file. Lines that failed to parse are not written back.
            if (migrationFlag)
            {
                SaveCars(path, cars);
            }

            return cars;
        }

        // The existing file whose last read failed, so the cars read from it may be incomplete.
        static string unreadPath = null;

        /// <summary>
        /// Overwrites the whole file, unless its last read failed. Failures are shown to the user
        /// but not thrown.
        /// </summary>
        public static void SaveCars(string path, List<Car> cars)
        {
            try
            {
                if (path == unreadPath)
                {
                    throw new IOException("The file could not be read, so it was not overwritten.");
                }
                using (StreamWriter sw = new StreamWriter(path))
                {
                    foreach (var car in cars)
                    {
                        sw.WriteLine(car.ToCsvString());
                    }
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error saving cars to file: " + e.Message);
                System.Windows.Forms.MessageBox.Show("Error saving cars to file: " + e.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Captured when the type initializes. GetRecentPaths refreshes it, and ClearRecentPaths
        /// uses whatever value it holds last.
        /// </summary>
        static string recentPathsFile = Properties.Settings.Default.DataLocation + "\\recent_paths.txt";
        public static void AddRecentPath(string path)
        {
            List<string> paths = new List<string>();

            try
            {
                paths = GetRecentPaths();

                // Removing before inserting moves a reopened path to the top instead of
                // duplicating it. Matching is exact and case-sensitive.
                paths.Remove(path);

                paths.Insert(0, path);
                // Keeps at most five entries, most recent first.
                if (paths.Count > 5)
                {
                    paths = paths.Take(5).ToList();
                }

                using (StreamWriter sw = new StreamWriter(recentPathsFile))
                {
                    foreach (var p in paths)
                    {
                        sw.WriteLine(p);
                    }
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error managing recent paths: " + e.Message);
            }
        }

        public static List<string> GetRecentPaths()
        {
            List<string> paths = new List<string>();
            try
            {
                recentPathsFile = Properties.Settings.Default.DataLocation + "\\recent_paths.txt";

                // Creates an empty file on first use, so a fresh install yields an empty list.
                initializeFileAndFolders(recentPathsFile);

                if (File.Exists(recentPathsFile))
                {
                    using (StreamReader sr = new StreamReader(recentPathsFile))
                    {
                        string l;
                        while ((l = sr.ReadLine()) != null)
                        {
                            paths.Add(l);
                        }
                        sr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error reading recent paths: " + e.Message);
            }
            return paths;
        }

        public static string getRecentFolder()
        {
            var paths = GetRecentPaths();
            if (paths.Count > 0)
            {
                string recentPath = paths[0];
                // Only the newest entry is considered. If that file is gone, Documents is used
                // even when older entries still exist.
                if (File.Exists(recentPath))
                {
                    return Path.GetDirectoryName(recentPath);
                }
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public static void ClearRecentPaths()
        {
            try
            {
                if (File.Exists(recentPathsFile))
                {
                    File.Delete(recentPathsFile);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Error clearing recent paths: " + e.Message);
            }
        }



    }
}
