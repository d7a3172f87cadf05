/*
 * Holds a name, an id and the time at which the authority expires.
 */
using System;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class Authority
    {
        public string Name { get; set; }
        public string Id { get; set; }

        public DateTime ExpireIn { get; set; }
    }
}
