/*
 * A customer account with its locations; createdAt defaults to the UTC time at which the instance
 * is constructed.
 */
using System;
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class Customer
    {
        public int customerId { get; set; }
        public string name { get; set; }
        public string logoAsset { get; set; }
        public DateTime createdAt { get; set; } = DateTime.UtcNow;
        public bool deleted { get; set; }
        public bool isOBROVIO { get; set; }
        public string MileageLimit { get; set; }
        public virtual List<Location> locations { get; set; }
    }
}
