/*
 * Device type codes plus a chain of read-only interfaces: a work device exposes type, name, state
 * and messages, a standard counter adds flow values and units, and an extended counter adds four
 * 16-bit sensor readings and atmospheric pressure.
 */
using System;

namespace MELTAVO
{
    /// <summary>
    /// Backed by a byte, so None is 0 and is the default value.
    /// </summary>
    public enum DeviceTypes : byte
    {
        None,
        StandardCounter,
        ExtendCounter,
        TempSensor,
        PressSensor,
        APSensor,
    }

    interface IConfig
    {
        void Initialize();
    }

    interface IWorkDevice
    {
        DeviceTypes DeviceTypeId { get; }
        string Name { get; }
        bool State { get; }

        string[] Messages { get; }
    }

    interface IStandardCounter : IWorkDevice
    {
        double InstantaneousFlow { get; }
        double TotalizingFlow { get; }
        string FlowUnit { get; }
        string TimeUnit { get; }
    }

    interface IExtendCounter : IStandardCounter
    {
        UInt16 Temperature1 { get; }
        UInt16 Temperature2 { get; }
        UInt16 Pressure { get; }
        UInt16 Aux { get; }

        double AtmosphericPressure { get; }
    }
}
