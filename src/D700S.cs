/*
 * Display of a D700 unit; sets only its DeviceSerial.
 */
namespace ObbeNor;

public class D700S : DxxxS
{
    public D700S(Dxxx Main, DxxxX OwnerBoss)
      : base(Main, OwnerBoss)
    {
        DeviceSerial = "D700S";
    }
}
