/*
 * Defines sink objects that receive calls on hardware-test event interfaces exposed through COM
 * interop and pass them on to .NET delegates. Each sink implements one event interface and carries
 * a public integer cookie that its internal constructor sets to zero. Only the compass and
 * proximity-sensor sinks have handler methods. Each handler checks its delegate field for null
 * and, if one is set, invokes it with the argument unchanged, so an event that arrives with no
 * delegate is silently dropped. The other sinks hold only the cookie.
 */
namespace Nokia.ProductApi.HardwareTest
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Hiding the class from type-library browsers and generating no class interface means COM
    /// clients see only the event interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ICompassEvents_SinkHelper : _ICompassEvents
    {
        /// <summary>
        /// A single public field, so whoever assigns it decides whether it holds one handler or
        /// several combined ones; null makes OnHeading do nothing.
        /// </summary>
        public _ICompassEvents_OnHeadingEventHandler m_OnHeadingDelegate;
        
        /// <summary>
        /// Public and zero from construction; nothing in these classes reads or changes it
        /// afterwards, so any other value is stored here by outside code.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the explicit zero and null
        /// match the field defaults.
        /// </summary>
        internal _ICompassEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnHeadingDelegate = null;
        }
        
        public void OnHeading(double heading)
        {
            // Example: with no delegate set, OnHeading(90.0) returns with no effect; with one set,
            // that delegate receives 90.0 unchanged.
            if ((this.m_OnHeadingDelegate != null))
            {
                this.m_OnHeadingDelegate(heading);
            }
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFmTransmitterEvents_SinkHelper : _IFmTransmitterEvents
    {
        /// <summary>
        /// Like most sinks below, this one adds no handler methods and holds only the cookie.
        /// </summary>
        public int m_dwCookie;
        
        internal _IFmTransmitterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICurrentMeasurementEvents_SinkHelper : _ICurrentMeasurementEvents
    {
        public int m_dwCookie;
        
        internal _ICurrentMeasurementEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISimStatusEvents_SinkHelper : _ISimStatusEvents
    {
        public int m_dwCookie;
        
        internal _ISimStatusEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IBottomConnectorTestEvents_SinkHelper : _IBottomConnectorTestEvents
    {
        public int m_dwCookie;
        
        internal _IBottomConnectorTestEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAmbientLightSensorEvents_SinkHelper : _IAmbientLightSensorEvents
    {
        public int m_dwCookie;
        
        internal _IAmbientLightSensorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAccessoryModeEvents_SinkHelper : _IAccessoryModeEvents
    {
        public int m_dwCookie;
        
        internal _IAccessoryModeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFmRadioEvents_SinkHelper : _IFmRadioEvents
    {
        public int m_dwCookie;
        
        internal _IFmRadioEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IProximitySensorEvents_SinkHelper : _IProximitySensorEvents
    {
        /// <summary>
        /// OnData uses only this delegate and OnUnitData only the next one, so setting just one of
        /// them leaves the other event ignored.
        /// </summary>
        public _IProximitySensorEvents_OnDataEventHandler m_OnDataDelegate;
        
        public _IProximitySensorEvents_OnUnitDataEventHandler m_OnUnitDataDelegate;
        
        public int m_dwCookie;
        
        internal _IProximitySensorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDataDelegate = null;
            this.m_OnUnitDataDelegate = null;
        }
        
        /// <summary>
        /// The results object is forwarded as received, with no copy or check, so a null
        /// TestResults reaches the delegate as null.
        /// </summary>
        public void OnData(ProximitySensorTestResults TestResults)
        {
            if ((this.m_OnDataDelegate != null))
            {
                this.m_OnDataDelegate(TestResults);
            }
        }
        
        /// <summary>
        /// Same null-guarded forwarding as OnData, but for per-unit data and through its own
        /// delegate field.
        /// </summary>
        public void OnUnitData(ProximitySensorUnitData UnitData)
        {
            if ((this.m_OnUnitDataDelegate != null))
            {
                this.m_OnUnitDataDelegate(UnitData);
            }
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISelfTestEvents_SinkHelper : _ISelfTestEvents
    {
        public int m_dwCookie;
        
        internal _ISelfTestEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBootModeEvents_SinkHelper : _IBootModeEvents
    {
        public int m_dwCookie;
        
        internal _IBootModeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAmbientLightSensorCalibrationEvents_SinkHelper : _IAmbientLightSensorCalibrationEvents
    {
        public int m_dwCookie;
        
        internal _IAmbientLightSensorCalibrationEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    /// <summary>
    /// Cookie-only, with the same shape and zero start as the other sinks that have no handlers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFingerPrintSensorEvents_SinkHelper : _IFingerPrintSensorEvents
    {
        public int m_dwCookie;
        
        internal _IFingerPrintSensorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
