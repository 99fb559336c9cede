/*
 * Unit tests for Car that pin down its semicolon line format, which ids are kept or replaced, the
 * messages for refused values and the age text.
 */
namespace CarManagerV3.Tests
{
    public class CarTests
    {
        /// <summary>
        /// Fixed car data; only the id and order vary between tests.
        /// </summary>
        static Car Audi(string id = "abc123", int order = 0)
        {
            return new Car(id, "Audi", "A4", 2020, "Red", 12000, 15000, order);
        }

        [Fact]
        public void CsvLineRoundTrips()
        {
            Car car = Audi(order: 3);
            // Field order in a line: id, make, model, year, color, mileage, price, order.
            Assert.Equal("abc123;Audi;A4;2020;Red;12000;15000;3", car.ToCsvString());
            Car back = Car.FromCsvString(car.ToCsvString());
            Assert.Equal(car.Id, back.Id);
            Assert.False(car.IsChanged(back));
            Assert.Equal("Audi A4 (2020)", back.ToString());
        }

        [Fact]
        public void IdIsKeptOrReplacedByItsRules()
        {
            // A 6- or 8-character id and "0" are kept; an empty or 9-character id is replaced by a
            // new 6-character one.
            Assert.Equal("abc123", Audi().Id);
            Assert.Equal("abcdefgh", Audi("abcdefgh").Id);
            Assert.Equal("0", Audi("0").Id);
            Assert.Equal(6, Audi("").Id.Length);
            Assert.Equal(6, Audi("abcdefghi").Id.Length);

            // An all-digit id other than "0" is replaced, and in that case Order reads back as 7
            // for an order of 2.
            Car numeric = Audi("5", order: 2);
            Assert.NotEqual("5", numeric.Id);
            Assert.Equal(7, numeric.Order);

            // A new id is never all digits, or the next read would replace it again.
            Assert.All(Enumerable.Range(0, 300).Select(_ => Audi("").Id), id => Assert.False(id.All(char.IsDigit)));
        }

        [Fact]
        public void BadLinesGiveNull()
        {
            // Too few fields, a year that is not a number and a year before 1886 all give null
            // rather than an exception.
            Assert.Null(Car.FromCsvString("a;Audi;A4;2020"));
            Assert.Null(Car.FromCsvString("a;Audi;A4;twenty;Red;1;2;3"));
            Assert.Null(Car.FromCsvString("a;Audi;A4;1800;Red;1;2;3"));
        }

        [Fact]
        public void InvalidValuesAreRefusedWithTheirMessages()
        {
            Car car = Audi();
            // Runs the assignment and returns the message of the ArgumentException it must throw.
            string Message(Action set) => Assert.Throws<ArgumentException>(set).Message;

            Assert.Equal("Make cannot be empty.", Message(() => car.Make = " "));
            Assert.Equal("Model cannot be empty.", Message(() => car.Model = ""));
            Assert.Equal("Year must be between 1886 and next year.", Message(() => car.Year = 1885));
            Assert.Equal("Year must be between 1886 and next year.", Message(() => car.Year = DateTime.Now.Year + 2));
            Assert.Equal("Color cannot be empty.", Message(() => car.Color = null));
            Assert.Equal("Mileage cannot be negative.", Message(() => car.Mileage = -1));
            Assert.Equal("Price cannot be negative.", Message(() => car.Price = -0.01m));
            // Refused assignments leave the car unchanged.
            Assert.Equal("Audi A4 (2020)", car.ToString());
        }

        [Fact]
        public void AgeStringNamesNewOneYearFutureAndYears()
        {
            Car car = Audi();
            int now = DateTime.Now.Year;
            // Years are taken from DateTime.Now, so the test holds in any year; next year is
            // allowed, so the future text is reachable.
            car.Year = now;
            Assert.Equal("New", car.AgeString);
            car.Year = now - 1;
            Assert.Equal("1 year", car.AgeString);
            car.Year = now + 1;
            Assert.Equal("From the future!", car.AgeString);
            car.Year = now - 12;
            Assert.Equal("12 years", car.AgeString);
        }
    }
}
