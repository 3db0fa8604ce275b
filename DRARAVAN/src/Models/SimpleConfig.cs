/*
 * Settings read from config.json; Lang selects which devs file ConfigHelper loads.
 */
namespace DRARAVAN.Models
{
    public class SimpleConfig
    {
        public string Lang { get; set; }
    }
}
