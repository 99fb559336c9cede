using CarManagerV3.Forms;
using System.Collections.Generic;

namespace CarManagerV3
{
    /// <summary>
    /// Holds the open file path and car list. Most operations reread the file first, so the file's
    /// content wins over the in-memory list.
    /// </summary>
    internal class StateManager
    {


        // cars

        private static List<Car> cars = new List<Car>();


        public static Car? GetCarById(string id)
        {
            cars = SafeManager.ReadCars(filePath);
            return cars.FirstOrDefault(c => c.Id == id);
        }

        public static List<Car> Cars
        {
            get { return cars; }
            set { cars = value; }
        }

        public static void AddCar(Car car)
        {
            cars = SafeManager.ReadCars(filePath);
            cars.Add(car);
            SafeManager.SaveCars(filePath, cars);
        }

        public static void RemoveCar(Car car)
        {
            cars = SafeManager.ReadCars(filePath);
            // GetCarById rereads the file and replaces the list, so toRemove belongs to the list
            // being modified here.
            Car? toRemove = GetCarById(car.Id);

            if (toRemove == null)
            {
                return;
            }

            cars.Remove(toRemove);
            SafeManager.SaveCars(filePath, cars);
        }

        public static void UpdateCar(Car car)
        {
            Car? StateCar = GetCarById(car.Id);
            if (StateCar != null)
            {
                // IndexOf finds the car because GetCarById took StateCar from the list it just
                // loaded into cars.
                int index = cars.IndexOf(StateCar);
                cars[index] = car;
                Console.WriteLine("Updated car: " + StateCar.Id);
                SafeManager.SaveCars(filePath, cars);
            }
        }

        public static Car CreateCar(string make, string model, int year, string color, int mileage, decimal price)
        {
            cars = SafeManager.ReadCars(filePath);
            // A new car goes after the highest order; an empty list starts at 1.
            int newOrder = cars.Count > 0 ? cars.Max(c => c.Order) + 1 : 1;

            Car car = new Car("", make, model, year, color, mileage, price, newOrder);

            AddCar(car);
            return car;

        }

        // cars

        static String filePath = "";
        public static void setFilePath(string path)
        {
            // Migration consent belongs to one file, so switching files asks again.
            hasConfirmedMigration = false;
            filePath = path;
        }

        /// <summary>
        /// Normalizes the order of the cars by resetting the order to be sequential from 1 to n.
        /// </summary>
        public static List<Car> normalizeOrders(List<Car> cars)
        {
            List<Car> normalized = cars.OrderBy(c => c.Order).ToList();
            for (int i = 0; i < normalized.Count; i++)
            {
                // Changes Order on the given Car objects themselves, not on copies.
                normalized[i].Order = i + 1;
            }
            return normalized;
        }

        static bool hasConfirmedMigration = false;

        public static bool askForMigration()
        {
            if (hasConfirmedMigration)
            {
                return true;
            }

            hasConfirmedMigration = MessageBox.Show("The file you are trying to open is in an older format. Do you want to attempt to migrate it to the new format? If you choose not to migrate, the file will not be opened.", "Migration Needed", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;

            return hasConfirmedMigration;
        }




    }
}
