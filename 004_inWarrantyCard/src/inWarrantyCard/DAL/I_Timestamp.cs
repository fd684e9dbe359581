/*
 * Lets data types expose a nullable timestamp that can be read and set.
 */
using System;

namespace inWarrantyCard.DAL {
    public interface I_Timestamp {
        DateTime? Timestamp { get; set; }
    }
}
