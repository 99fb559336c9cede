using CarManagerV3.Classes;
using System.Net.Http;
using System.Threading.Tasks;

namespace CarManagerV3.Util
{
    /// <summary>
    /// Supplies make and model suggestions. The built-in list is replaced by downloaded data when
    /// that data parses and is non-empty.
    /// </summary>
    internal class CarCompletions
    {
        private static string getCarCompletionDataFilePath()
        {
            string appDataPath = Properties.Settings.Default.DataLocation;
            string dataFilePath = Path.Combine(appDataPath, carCompletionDataFileName);
            SafeManager.EnsureDirectoryExists(dataFilePath);
            return dataFilePath;
        }

        // Static expanded list of car brands and their famous models
        public static List<CarManufacturer> carBrands = new List<CarManufacturer>
        {
            new CarManufacturer("Toyota") { Models = new List<string> { "Camry", "Corolla", "RAV4" } },
            new CarManufacturer("Honda") { Models = new List<string> { "Civic", "Accord", "CR-V" } },
            new CarManufacturer("Ford") { Models = new List<string> { "F-150", "Mustang", "Escape" } },
            new CarManufacturer("Chevrolet") { Models = new List<string> { "Silverado", "Malibu", "Equinox" } },
            new CarManufacturer("BMW") { Models = new List<string> { "3 Series", "5 Series", "X5" } },
            new CarManufacturer("Mercedes-Benz") { Models = new List<string> { "C-Class", "E-Class", "GLC" } },
            new CarManufacturer("Audi") { Models = new List<string> { "A4", "A6", "Q5" } },
            new CarManufacturer("Volkswagen") { Models = new List<string> { "Golf", "Passat", "Tiguan" } },
            new CarManufacturer("Nissan") { Models = new List<string> { "Altima", "Sentra", "Rogue" } },
            new CarManufacturer("Hyundai") { Models = new List<string> { "Elantra", "Sonata", "Tucson" } },
            new CarManufacturer("SEAT") { Models = new List<string> { "Ibiza", "Leon", "Ateca", "Alhambra" } },
            new CarManufacturer("Skoda") { Models = new List<string> { "Octavia", "Fabia", "Kodiaq" } }
        };


        // Retrieve a list of car brand names
        public static List<string> GetCarBrands()
        {
            return carBrands.Select(c => c.Name).ToList();
        }

        // Retrieve the list of models for a specific brand
        public static List<string> GetCarModels(string brand)
        {
            // Brand lookup ignores case. An unknown brand gives an empty list.
            var carManufacturer = carBrands.FirstOrDefault(c => c.Name.Equals(brand, StringComparison.OrdinalIgnoreCase));
            if (carManufacturer == null)
            {
                return new List<string>();
            }

            // Returns the stored list itself, so callers that modify it change the suggestions.
            return carManufacturer.Models;
        }

        // Static list of common car colors
        public static List<string> CommonColors = new List<string>
        {
            "Black", "White", "Gray", "Silver", "Red", "Blue", "Green", "Yellow", "Brown", "Orange"
        };

        public static void ReadFromResourceFile()
        {
        }

        private static readonly string[] carDataFileUrls = new string[]
        {
            Properties.Settings.Default.CarDataUrl
        };

        private static readonly string carCompletionDataFileName = "car_data.json";

        /// <summary>
        /// Persisted in settings so the throttle also applies across restarts.
        /// </summary>
        private static DateTime lastFetchAttempt = Properties.Settings.Default.LastFetchedAutoCompletions;
        private static readonly TimeSpan fetchRetryInterval = Properties.Settings.Default.FetchAutoCompletionsInterval;

        public static async Task FetchCarCompletionDataFromUrlsAsync()
        {
            // Allows at most one attempt per interval. E.g. with a 24-hour interval and a last
            // attempt 20 hours ago, nothing is fetched.
            if (DateTime.Now - lastFetchAttempt < fetchRetryInterval)
            {
                Console.WriteLine("Fetch attempt skipped to avoid excessive retries. Last attempt was at " + lastFetchAttempt.ToString());
                return;
            }


            foreach (var url in carDataFileUrls)
            {
                try
                {
                    // Recorded before the request, so a failed attempt also waits out the full
                    // interval.
                    lastFetchAttempt = DateTime.Now;
                    Properties.Settings.Default.LastFetchedAutoCompletions = lastFetchAttempt;
                    Properties.Settings.Default.Save();

                    using (var httpClient = new HttpClient())
                    {
                        var response = await httpClient.GetAsync(url);
                        response.EnsureSuccessStatusCode();
                        var data = await response.Content.ReadAsStringAsync();

                        // The body is stored as received. If it does not parse, GetFromFile
                        // returns an empty list and the current suggestions stay.
                        File.WriteAllText(getCarCompletionDataFilePath(), data);

                        // URLs are tried in order, and the first success ends the loop.
                        break; // Exit the loop if fetching is successful
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Failed to fetch car data from " + url + ": " + ex.Message);
                }
            }
        }

        public static Task FetchCarCompletionDataFromUrls()
        {
            // Runs the fetch on a pool thread so the calling thread is not blocked.
            return Task.Run(() => { FetchCarCompletionDataFromUrlsAsync().Wait(); });
        }

        public static List<CarManufacturer> GetFromFile(bool skipOnlineUpdate = false)
        {
            if (!skipOnlineUpdate)
            {
                // Not awaited. The read below may see old data or no file, and fresh data is
                // picked up on a later call.
                FetchCarCompletionDataFromUrls();
            }

            string filepath = getCarCompletionDataFilePath();

            if (File.Exists(filepath))
            {
                try
                {
                    var jsonData = File.ReadAllText(filepath);
                    // Expects an object mapping each brand to an array of models, e.g.
                    // {"Audi":["A4","Q5"]}.
                    var parsedData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(jsonData);

                    return parsedData.Select(kvp => new CarManufacturer(kvp.Key) { Models = kvp.Value }).ToList();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Failed to read car data from file: " + ex.Message);
                }
            }
            else
            {
                Console.Error.WriteLine("Car data file not found. Please ensure that the data has been fetched successfully at least once." );
            }

            return new List<CarManufacturer>();
        }

        public static void UpdateCarCompletionData(bool skipOnlineUpdate = false)
        {
            var data = GetFromFile(skipOnlineUpdate);

            // An empty result keeps the current list, including the built-in defaults.
            if (data.Count > 0)
            {
                carBrands = data;
            }
        }

        public static async Task UpdateCarCompletionDataAsync()
        {
            // The fetch finishes before the file is read. skipOnlineUpdate prevents a second
            // fetch.
            await FetchCarCompletionDataFromUrlsAsync();
            UpdateCarCompletionData(skipOnlineUpdate: true);
        }

    }
}
