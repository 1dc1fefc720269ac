/*
 * A customer's location with its account number and sites; createdAt defaults to the UTC time of
 * construction.
 */
using System;
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class Location
    {
        public int locationId { get; set; }
        public string name { get; set; }
        public string accountNo { get; set; }
        public DateTime createdAt { get; set; } = DateTime.UtcNow;
        public bool deleted { get; set; }
        public virtual Customer customer { get; set; }
        public virtual List<Site> sites { get; set; }
    }
}
