/*
 * Pairs an integer frequency value with a display name. ToString returns the name, so string
 * conversion shows the name rather than the number.
 */
namespace Models.Timeseries.Attributes
{
    public class FrequencyAttribute
    {
        public FrequencyAttribute(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public int Value { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
