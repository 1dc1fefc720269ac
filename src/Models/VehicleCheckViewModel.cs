/*
 * Wraps one VehicleChecks record with its JobId, held as a string.
 */
namespace OBROVIO.Droid.Models
{
    public class VehicleCheckViewModel
    {
        public VehicleChecks VehicleCheck { get; set; }
        public string JobId { get; set; }
    }
}
