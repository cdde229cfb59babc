/*
 * Pairs a display name with a value of any type; ToString returns only the name, so lists show it.
 */
namespace Entities {
    public class Item {
        public Item(string name, object value) {
            Name = name;
            Value = value;
        }
        public string Name { get; set; }
        public object Value { get; set; }
        public override string ToString() {
            return Name;
        }
    }
}
