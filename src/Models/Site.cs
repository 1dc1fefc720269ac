/*
 * A site within a Location that lists its codes; createdAt defaults to the UTC time of
 * construction.
 */
using System;
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class Site
    {
        public int siteId { get; set; }
        public string name { get; set; }
        public DateTime createdAt { get; set; } = DateTime.UtcNow;
        public bool deleted { get; set; }
        public virtual Location location { get; set; }
        public virtual List<Code> codes { get; set; }
    }
}
