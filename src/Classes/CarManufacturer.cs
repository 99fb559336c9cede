using System.Collections.Generic;

namespace CarManagerV3.Classes
{
    /// <summary>
    /// A make and the models suggested for it.
    /// </summary>
    public class CarManufacturer
    {
        public string Name { get; }

        public List<string> Models { get; set; } = new List<string>();

        public CarManufacturer(string name)
        {
            Name = name;
        }
    }
}
