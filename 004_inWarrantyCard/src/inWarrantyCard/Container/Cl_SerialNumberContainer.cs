/*
 * Holds a serial number string together with an integer order value; the constructor sets both,
 * and both stay writable afterwards.
 */
namespace inWarrantyCard.Container
{
    public class Cl_SerialNumberContainer
    {
        public Cl_SerialNumberContainer(string vrpSerialNumber, int vrpOrder)
        {
            SerialNumber = vrpSerialNumber;
            Order = vrpOrder;
        }

        public string SerialNumber { get; set; }
        public int Order { get; set; }
    }
}
