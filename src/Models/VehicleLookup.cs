/*
 * A registration lookup entry with its time, code, site and completer, and whether a vehicle check
 * and a form were completed.
 */
using System;

namespace OBROVIO.Droid.Models
{
    public class VehicleLookup
    {
        public DateTime createdAt { get; set; }
        public string carReg { get; set; }
        public string code { get; set; }
        public string completedBy { get; set; }
        public string site { get; set; }
        public bool isVehicleCheck { get; set; }
        public bool isFormCompleted { get; set; }

    }
}
