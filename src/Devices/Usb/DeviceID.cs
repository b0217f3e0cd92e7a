namespace LanroVel.Devices.Usb
{
    /// <summary>
    /// A USB device by its vendor id and product id.
    /// </summary>
    public class DeviceID
    {
        public ushort VendorId { get; }
        public ushort ProductId { get; }

        public DeviceID(ushort vendorId, ushort productId)
        {
            VendorId = vendorId;
            ProductId = productId;
        }
    }
}
