/*
 * One vehicle inspection: station, mileage and whether it was exceeded, tyre pressures and depths,
 * service flag, fuel level and notes. CreatedAt is nullable, so a check can exist without a time.
 */
using System;

namespace OBROVIO.Droid.Models
{
    public class VehicleChecks
    {
        public int VehicleChecksId { get; set; }
        public string Station { get; set; }
        public string StationCode { get; set; }
        public DateTime? CreatedAt { get; set; }
        public int CurrentMileage { get; set; }
        public bool MileageExceeded { get; set; }
        /// <summary>
        /// Tyre readings are strings, one per position suffix plus the spare, so nothing here
        /// checks that they are numbers.
        /// </summary>
        public string TyrePressureNSF { get; set; }
        public string TyrePressureNSR { get; set; }
        public string TyrePressureOSF { get; set; }
        public string TyrePressureOSR { get; set; }
        public string TyrePressureSpare { get; set; }
        public string TyreDepthNSF { get; set; }
        public string TyreDepthNSR { get; set; }
        public string TyreDepthOSF { get; set; }
        public string TyreDepthOSR { get; set; }
        public string TyreDepthSpare { get; set; }
        public bool ServiceRequired { get; set; }
        public float FuelLevel { get; set; }
        public string Notes { get; set; }
    }
}
