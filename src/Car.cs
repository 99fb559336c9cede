/*
 * Car holds one vehicle's data, checks each value as it is set, and converts to and from a
 * semicolon-separated line of eight fields. The constructor first settles the id, and may add to
 * the order, before it runs each property setter, so bad input throws ArgumentException.
 * FromCsvString accepts older seven-field lines only if StateManager.askForMigration agrees, and
 * it returns null on any failure. Clone and IsChanged let a copy be edited and then compared with
 * the original.
 */
using System;
using CarManagerV3.Util;

namespace CarManagerV3
{
    public class Car
    {
        private string id;
        private string make;
        private string model;
        private int year;
        private string color;
        private int mileage;
        private decimal price;
        private int order;

        public string Id { get { return id; } }

        public string Make { get { return make; } set 
            {
                if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException("Make cannot be empty.");
                make = value;
            } }
        public string Model { get { return model; } set 
            {
                if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException("Model cannot be empty.");
                model = value;
            } }
        public int Year { get { return year; } set 
            {
                // The upper bound follows the clock, so in year N the range is 1886 to N+1.
                if (value < 1886 || value > DateTime.Now.Year + 1) throw new ArgumentException("Year must be between 1886 and next year.");
                year = value;
            } }
        public string Color { get { return color; } set 
            {
                if (string.IsNullOrWhiteSpace(value)) throw new ArgumentException("Color cannot be empty.");
                color = value;
            } }
        public int Mileage { get { return mileage; } set 
            {
                if (value < 0) throw new ArgumentException("Mileage cannot be negative.");
                mileage = value;
            } }
        public decimal Price { get { return price; } set 
            {
                if (value < 0) throw new ArgumentException("Price cannot be negative.");
                price = value;
            } }
        public int Order { get { return order; } set { order = value; } }

        /// <summary>
        /// Only calendar years are used, so a car from next year has Age -1.
        /// </summary>
        public int Age { get { return DateTime.Now.Year - Year; } }
        public string AgeString
        {
            get
            {
                int age = Age;
                // Zero is tested before the negative case, so a car from this year reads "New" and
                // one from next year reads "From the future!".
                if (age == 0) return "New";
                if (age == 1) return "1 year";
                if (age < 0) return "From the future!";
                return $"{age} years";
            }
        }


        public Car ( string id, string make, string model, int year, string color, int mileage, decimal price, int order = 0)
        {
            int numericId = 0;
            // A null, blank or numeric id is replaced by CUID.NewCUID(6, true), except the literal
            // "0". For a positive numeric id, its value is added to the order: id "12" with order
            // 3 gives order 15. Because null is caught here, id.Length below is never reached with
            // null.
            if (
                string.IsNullOrWhiteSpace(id) ||
                int.TryParse(id, out numericId)
                ) {
                if (id != "0") {
                    id = CUID.NewCUID(6, true);
                    if (numericId > 0) order = numericId + order;
                }
            }
            // Ids longer than eight characters are also regenerated, so a kept id is "0" or a
            // non-numeric string of at most eight characters.
            if(id.Length > 8) id = CUID.NewCUID(6, true);
            this.id = id;
            Make = make;
            Model = model;
            Year = year;
            Color = color;
            Mileage = mileage;
            Price = price;
            Order = order;
        }

        public override string ToString()
        {
            return $"{Make} {Model} ({Year})";
        }

        public string ToCsvString()
        {
            // Field order must match the indexes read in FromCsvString. A ';' inside Make, Model
            // or Color would change the field count when the line is read back.
            return $"{Id};{Make};{Model};{Year};{Color};{Mileage};{Price};{Order}";
        }

        public static Car FromCsvString(string csv)
        {
            try
            {
                // The number parsing below uses the current culture, as the interpolation in
                // ToCsvString does.
                string[] fields = csv.Split(';');
                if (fields.Length == 7) // Handle legacy CSV format
                {
                    Console.Error.WriteLine("Warning: CSV string has only 7 fields, expected 8. Setting Order to 0. CSV: " + csv);
                    // This prompt runs once for each seven-field line parsed.
                    if (!StateManager.askForMigration()) // Ask the user if they want to proceed with migration.
                    {
                        throw new Exception("User declined migration. Cannot parse CSV string with missing Order field."); // If not, throw an exception and exit the function.
                    }
                    // If the user accepts, add the missing Order field and set it to 0.
                    Array.Resize(ref fields, 8);
                    fields[7] = "0"; // Set Order to 0
                } else
                if (fields.Length != 8)
                {
                    throw new FormatException($"CSV string has {fields.Length} fields, expected 8. CSV: {csv}");
                }
                return new Car(
                    fields[0],
                    fields[1],
                    fields[2],
                    int.Parse(fields[3]),
                    fields[4],
                    int.Parse(fields[5]),
                    decimal.Parse(fields[6]),
                    int.Parse(fields[7])
                );
            } catch (Exception ex)
            {
                Console.Error.WriteLine($"Error parsing CSV Car string: {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Id is not compared, and a null other throws.
        /// </summary>
        public bool IsChanged(Car other)
        {
            return Make != other.Make || Model != other.Model || Year != other.Year ||
                   Color != other.Color || Mileage != other.Mileage || Price != other.Price ||
                   Order != other.Order;
        }

        public Car Clone()
        {
            // A kept id passes the constructor checks unchanged, so the clone has the same Id and
            // Order.
            return new Car(Id, Make, Model, Year, Color, Mileage, Price, Order);
        }

        public static bool isLegacyCsvString(string csv)
        {
            string[] fields = csv.Split(';');
            return fields.Length == 7; // Legacy format has 7 fields
        }
    }
    class LegacyException : System.Exception { }
}
