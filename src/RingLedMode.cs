/*
 * LED ring modes with the values of DeviceConsts' LedRingOption bytes, so a ring-mode byte from
 * the device casts straight to it.
 */
namespace ObbeNor
{
    public enum RingLedMode
    {
        NormalHalfStep = DeviceConsts.LedRingOptionHalfStepNormal,
        NormalFullStep = DeviceConsts.LedRingOptionFullStepNormal,
        PanHalfStep = DeviceConsts.LedRingOptionHalfStepPan,
        PanFullStep = DeviceConsts.LedRingOptionFullStepPan,
        HUI = DeviceConsts.LedRingOptionHUI,
        Mackie = DeviceConsts.LedRingOptionMackie
    };
}
