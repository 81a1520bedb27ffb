namespace Nokia.ProductApi.HardwareTest
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// IFmTransmitter Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("42FF10A4-7066-4F9A-A1ED-3C2B0FF87FB7")]
    public interface IFmTransmitter
    {
        /// <summary>
        /// Activate the FM Transmitter.
        /// </summary>
        /// <param name="lFrequency"> FM Transmitter frequency in Hz. -1 means current frequency.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful. 
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, F is outside fm transmitter frequency range.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Activate([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Deactivate the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void Deactivate();
        /// <summary>
        /// Set the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void SetPowerLevel([System.Runtime.InteropServices.InAttribute()] int lPowerLevel);
        /// <summary>
        /// Write the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <param name="eStdBody">Power standard EnumFmTransmitterStandardizationBody.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void WritePowerLevel(
                [System.Runtime.InteropServices.InAttribute()] int lPowerLevel,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterStandardizationBody eStdBody);
        /// <summary>
        /// Read the power level of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Power level settings.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_FILE_IO, file write access error. 
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterPowerSettings ReadPowerLevelSettings();
        /// <summary>
        /// Run Audio connected test of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioTest">Audio test EnumFmTransmitterAudioTest.</param>
        /// <param name="lThreshold">Threshold value for noise and power level test in percentage.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, threshold must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void RunAudioConnectedTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioTest eAudioTest,
                [System.Runtime.InteropServices.InAttribute()] int lThreshold);
        /// <summary>
        /// Start Audio tone of the FM Transmitter.
        /// </summary>
        /// <param name="lVolume">Set the volume of the audio test tone 0..100 percentage.</param>
        /// <param name="lDuration">Set the duration of the tone in ms.</param>
        /// <param name="lSilence">Set the silent period between tones in ms.</param>
        /// <param name="lFrequency">Set the frequency of the tone in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Volume must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void StartAudioTone(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] int lDuration,
                [System.Runtime.InteropServices.InAttribute()] int lSilence,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Stop Audio tone of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void StopAudioTone();
        /// <summary>
        /// Set the audio mode of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioMode">Audio mode EnumFmTransmitterAudioMode.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void SetAudioMode([System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioMode eAudioMode);
        ///Set volume level.
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        void SetVolumeLevel(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterMuteSetting eMuteSetting);
        /// <summary>
        /// Gets fmtransmitter status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterStatus GetStatus();
        /// <summary>
        /// Program rad text templates to fmtransmitter. 
        /// </summary>
        /// <param name="pPsNames">Radio text names to be programmed.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void SetPsNames([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames pPsNames);
        /// <summary>
        /// Scan channels free from RF medium.
        /// </summary>
        /// <param name="lFreeFrequencies">Scan for bands.</param>
        /// <param name="bAutoJump">Determines whether AutoJump function is on or off.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Class of integer which contains list of fm transmitter frequecnies.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        int[] ScanFreeChannels(
                [System.Runtime.InteropServices.InAttribute()] int lFreeFrequencies,
                [System.Runtime.InteropServices.InAttribute()] bool bAutoJump);
        /// <summary>
        /// Set fm transmitter frequency.
        /// </summary>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return..
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        void SetFrequency([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Radio Text to be transmitted.
        /// </summary>
        /// <param name="lTemplateServiceNumber">Template Service Number.</param>
        /// <param name="bstrRadioText">RadioTextPlus tagging template for
        /// transmitting a radio text string of up to 64 characters.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_OUTOFMEMORY, Internal Memory Error
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument passed is invalid/out of bound.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        void SetRadioText(
                [System.Runtime.InteropServices.InAttribute()] int lTemplateServiceNumber,
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrRadioText);

        /// <summary>
        /// Create PS Names object.
        /// </summary>
        /// <returns>FmTransmitterPsNames</returns>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames CreatePsNames();

        /// <summary>
        /// Start audio DSP tone generation test.
        /// </summary>
        /// <param name="eDeviation"> Frequency deviation.</param>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        void StartAudioDspToneGenerationTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterDspDeviation eDeviation,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);

        /// <summary>
        /// Stop audio DSP tone generation test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        void StopAudioDspToneGenerationTest();

        /// <summary>
        /// Run region change test of the FM Transmitter.
        /// </summary>
        /// <param name="bConnected">Indicates connection to network, 0: Area GSM,1: Area 3rd party.</param>
        /// <param name="bOffLine">0: Online loading of xml files, 1: Offline loading of xml files.</param>
        /// <param name="lMobileCountryCode">Mobil Country Code.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, Successful return
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        void RunRegionChangeTest(
                [System.Runtime.InteropServices.InAttribute()] bool bConnected,
                [System.Runtime.InteropServices.InAttribute()] bool bOffLine,
                [System.Runtime.InteropServices.InAttribute()] int lMobileCountryCode);

        /// <summary>
        /// Run an antenna tune test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///DeviceConfigurationId value
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        int RunAntennaTuneTest();
    }
    
    /// <summary>
    /// IFmTransmitter2 Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("243DAA96-DE2B-49ED-BAEC-8B783E0F3425")]
    public interface IFmTransmitter2
    {
        /// <summary>
        /// Activate the FM Transmitter.
        /// </summary>
        /// <param name="lFrequency"> FM Transmitter frequency in Hz. -1 means current frequency.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful. 
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, F is outside fm transmitter frequency range.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Activate([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Deactivate the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void Deactivate();
        /// <summary>
        /// Set the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void SetPowerLevel([System.Runtime.InteropServices.InAttribute()] int lPowerLevel);
        /// <summary>
        /// Write the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <param name="eStdBody">Power standard EnumFmTransmitterStandardizationBody.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void WritePowerLevel(
                [System.Runtime.InteropServices.InAttribute()] int lPowerLevel,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterStandardizationBody eStdBody);
        /// <summary>
        /// Read the power level of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Power level settings.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_FILE_IO, file write access error. 
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPowerSettings2 ReadPowerLevelSettings();
        /// <summary>
        /// Run Audio connected test of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioTest">Audio test EnumFmTransmitterAudioTest.</param>
        /// <param name="lThreshold">Threshold value for noise and power level test in percentage.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, threshold must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void RunAudioConnectedTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioTest eAudioTest,
                [System.Runtime.InteropServices.InAttribute()] int lThreshold);
        /// <summary>
        /// Start Audio tone of the FM Transmitter.
        /// </summary>
        /// <param name="lVolume">Set the volume of the audio test tone 0..100 percentage.</param>
        /// <param name="lDuration">Set the duration of the tone in ms.</param>
        /// <param name="lSilence">Set the silent period between tones in ms.</param>
        /// <param name="lFrequency">Set the frequency of the tone in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Volume must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void StartAudioTone(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] int lDuration,
                [System.Runtime.InteropServices.InAttribute()] int lSilence,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Stop Audio tone of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void StopAudioTone();
        /// <summary>
        /// Set the audio mode of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioMode">Audio mode EnumFmTransmitterAudioMode.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void SetAudioMode([System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioMode eAudioMode);
        ///Set volume level.
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        void SetVolumeLevel(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterMuteSetting eMuteSetting);
        /// <summary>
        /// Gets fmtransmitter status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterStatus GetStatus();
        /// <summary>
        /// Program rad text templates to fmtransmitter. 
        /// </summary>
        /// <param name="pPsNames">Radio text names to be programmed.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void SetPsNames([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames pPsNames);
        /// <summary>
        /// Scan channels free from RF medium.
        /// </summary>
        /// <param name="lFreeFrequencies">Scan for bands.</param>
        /// <param name="bAutoJump">Determines whether AutoJump function is on or off.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Class of integer which contains list of fm transmitter frequecnies.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        int[] ScanFreeChannels(
                [System.Runtime.InteropServices.InAttribute()] int lFreeFrequencies,
                [System.Runtime.InteropServices.InAttribute()] bool bAutoJump);
        /// <summary>
        /// Set fm transmitter frequency.
        /// </summary>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return..
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        void SetFrequency([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Radio Text to be transmitted.
        /// </summary>
        /// <param name="lTemplateServiceNumber">Template Service Number.</param>
        /// <param name="bstrRadioText">RadioTextPlus tagging template for
        /// transmitting a radio text string of up to 64 characters.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_OUTOFMEMORY, Internal Memory Error
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument passed is invalid/out of bound.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        void SetRadioText(
                [System.Runtime.InteropServices.InAttribute()] int lTemplateServiceNumber,
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrRadioText);

        /// <summary>
        /// Create PS Names object.
        /// </summary>
        /// <returns>FmTransmitterPsNames</returns>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames CreatePsNames();

        /// <summary>
        /// Start audio DSP tone generation test.
        /// </summary>
        /// <param name="eDeviation"> Frequency deviation.</param>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        void StartAudioDspToneGenerationTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterDspDeviation eDeviation,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);

        /// <summary>
        /// Stop audio DSP tone generation test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        void StopAudioDspToneGenerationTest();

        /// <summary>
        /// Run region change test of the FM Transmitter.
        /// </summary>
        /// <param name="bConnected">Indicates connection to network, 0: Area GSM,1: Area 3rd party.</param>
        /// <param name="bOffLine">0: Online loading of xml files, 1: Offline loading of xml files.</param>
        /// <param name="lMobileCountryCode">Mobil Country Code.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, Successful return
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        void RunRegionChangeTest(
                [System.Runtime.InteropServices.InAttribute()] bool bConnected,
                [System.Runtime.InteropServices.InAttribute()] bool bOffLine,
                [System.Runtime.InteropServices.InAttribute()] int lMobileCountryCode);

        /// <summary>
        /// Run an antenna tune test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///DeviceConfigurationId value
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        int RunAntennaTuneTest();
        /// <summary>
        /// Run RDS test and collect data into collection.
        /// </summary>
        /// <param name="lTime">Time which is used to make collection.</param>
        /// <param name="lThreshold">Threshold value for noise and power level test in percentage.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Class of FmTransmitterRdsInfo, which contains Rds Information.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterRdsInfos RunRdsTest(
                [System.Runtime.InteropServices.InAttribute()] int lTime,
                [System.Runtime.InteropServices.InAttribute()] int lThreshold);
    }
    
    /// <summary>
    /// IFmTransmitter3 Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2C2A1D0F-30C5-4464-9B54-1C3A93F075AA")]
    public interface IFmTransmitter3
    {
        /// <summary>
        /// Activate the FM Transmitter.
        /// </summary>
        /// <param name="lFrequency"> FM Transmitter frequency in Hz. -1 means current frequency.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful. 
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, F is outside fm transmitter frequency range.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void Activate([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Deactivate the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        void Deactivate();
        /// <summary>
        /// Set the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void SetPowerLevel([System.Runtime.InteropServices.InAttribute()] int lPowerLevel);
        /// <summary>
        /// Write the power level of the FM Transmitter.
        /// </summary>
        /// <param name="lPowerLevel">Power level 1:very weak, 2:weak, 3:strong, 4:very strong.</param>
        /// <param name="eStdBody">Power standard EnumFmTransmitterStandardizationBody.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, power level must be 1..4.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void WritePowerLevel(
                [System.Runtime.InteropServices.InAttribute()] int lPowerLevel,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterStandardizationBody eStdBody);
        /// <summary>
        /// Read the power level of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Power level settings.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_FILE_IO, file write access error. 
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPowerSettings2 ReadPowerLevelSettings();
        /// <summary>
        /// Run Audio connected test of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioTest">Audio test EnumFmTransmitterAudioTest.</param>
        /// <param name="lThreshold">Threshold value for noise and power level test in percentage.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, threshold must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        void RunAudioConnectedTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioTest eAudioTest,
                [System.Runtime.InteropServices.InAttribute()] int lThreshold);
        /// <summary>
        /// Start Audio tone of the FM Transmitter.
        /// </summary>
        /// <param name="lVolume">Set the volume of the audio test tone 0..100 percentage.</param>
        /// <param name="lDuration">Set the duration of the tone in ms.</param>
        /// <param name="lSilence">Set the silent period between tones in ms.</param>
        /// <param name="lFrequency">Set the frequency of the tone in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Volume must be 0..100 percentage value.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void StartAudioTone(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] int lDuration,
                [System.Runtime.InteropServices.InAttribute()] int lSilence,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Stop Audio tone of the FM Transmitter.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void StopAudioTone();
        /// <summary>
        /// Set the audio mode of the FM Transmitter.
        /// </summary>
        /// <param name="eAudioMode">Audio mode EnumFmTransmitterAudioMode.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void SetAudioMode([System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterAudioMode eAudioMode);
        ///Set volume level.
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        void SetVolumeLevel(
                [System.Runtime.InteropServices.InAttribute()] int lVolume,
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterMuteSetting eMuteSetting);
        /// <summary>
        /// Gets fmtransmitter status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterStatus2 GetStatus();
        /// <summary>
        /// Program rad text templates to fmtransmitter. 
        /// </summary>
        /// <param name="pPsNames">Radio text names to be programmed.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void SetPsNames([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames pPsNames);
        /// <summary>
        /// Scan channels free from RF medium.
        /// </summary>
        /// <param name="lFreeFrequencies">Scan for bands.</param>
        /// <param name="bAutoJump">Determines whether AutoJump function is on or off.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Class of integer which contains list of fm transmitter frequecnies.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, successful.
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, communication with device timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, fm transmitter device initialization error.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        int[] ScanFreeChannels(
                [System.Runtime.InteropServices.InAttribute()] int lFreeFrequencies,
                [System.Runtime.InteropServices.InAttribute()] bool bAutoJump);
        /// <summary>
        /// Set fm transmitter frequency.
        /// </summary>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return..
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        void SetFrequency([System.Runtime.InteropServices.InAttribute()] int lFrequency);
        /// <summary>
        /// Radio Text to be transmitted.
        /// </summary>
        /// <param name="lTemplateServiceNumber">Template Service Number.</param>
        /// <param name="bstrRadioText">RadioTextPlus tagging template for
        /// transmitting a radio text string of up to 64 characters.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///E_OUTOFMEMORY, Internal Memory Error
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument passed is invalid/out of bound.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        void SetRadioText(
                [System.Runtime.InteropServices.InAttribute()] int lTemplateServiceNumber,
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrRadioText);

        /// <summary>
        /// Create PS Names object.
        /// </summary>
        /// <returns>FmTransmitterPsNames</returns>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames CreatePsNames();

        /// <summary>
        /// Start audio DSP tone generation test.
        /// </summary>
        /// <param name="eDeviation"> Frequency deviation.</param>
        /// <param name="lFrequency">Frequency in Hz.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        void StartAudioDspToneGenerationTest(
                [System.Runtime.InteropServices.InAttribute()] Nokia.ProductApi.HardwareTest.EnumFmTransmitterDspDeviation eDeviation,
                [System.Runtime.InteropServices.InAttribute()] int lFrequency);

        /// <summary>
        /// Stop audio DSP tone generation test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        void StopAudioDspToneGenerationTest();

        /// <summary>
        /// Run region change test of the FM Transmitter.
        /// </summary>
        /// <param name="bConnected">Indicates connection to network, 0: Area GSM,1: Area 3rd party.</param>
        /// <param name="bOffLine">0: Online loading of xml files, 1: Offline loading of xml files.</param>
        /// <param name="lMobileCountryCode">Mobil Country Code.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///S_OK, Successful return
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        void RunRegionChangeTest(
                [System.Runtime.InteropServices.InAttribute()] bool bConnected,
                [System.Runtime.InteropServices.InAttribute()] bool bOffLine,
                [System.Runtime.InteropServices.InAttribute()] int lMobileCountryCode);

        /// <summary>
        /// Run an antenna tune test.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///DeviceConfigurationId value
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        int RunAntennaTuneTest();
        /// <summary>
        /// Run RDS test and collect data into collection.
        /// </summary>
        /// <param name="lTime">Time which is used to make collection.</param>
        /// <param name="lThreshold">Threshold value for noise and power level test in percentage.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Class of FmTransmitterRdsInfo, which contains Rds Information.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterRdsInfos RunRdsTest(
                [System.Runtime.InteropServices.InAttribute()] int lTime,
                [System.Runtime.InteropServices.InAttribute()] int lThreshold);
        /// <summary>
        /// Read hardware information of the FM Transmitter chip.
        /// </summary>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///Object of FmTransmitterChipHwInfo, class contains hardware information
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument is invalid.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        Nokia.ProductApi.HardwareTest.FmTransmitterChipHwInfo ReadHwInfo();
        /// <summary>
        /// Enable or disable chirp generation.
        /// </summary>
        /// <param name="bEnable">Enable or disable chirp generation.</param>
        /// <remarks>
        ///<para>
        /// RETURN VALUE
        ///</para>
        ///<para>
        ///No return values.
        ///</para>
        ///<para>
        ///HRESULT
        ///</para>
        ///<para>
        ///E_FMTRANS_TIMEOUT, Communication request to the device has timed out.
        ///</para>
        ///<para>
        ///E_FMTRANS_INIT, FM transmitter device initialization error.
        ///</para>
        ///<para>
        ///S_OK, Successful return.
        ///</para>
        ///<para>
        ///E_INVALIDARGUMENT, Argument passed is invalid/out of bound.
        ///</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        void SetChirp([System.Runtime.InteropServices.InAttribute()] bool bEnable);
    }

    /// <summary>
    /// IFmTransmitterPowerSettings2 Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("AA933D04-D46E-4067-8A17-5DCC4878C80E")]
    public interface IFmTransmitterPowerSettings2
    {
        /// <summary>
        /// Current power level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int CurrentPowerLevel { [System.Runtime.InteropServices.DispIdAttribute(1610743808)] get; }
    }

    /// <summary>
    /// IFmTransmitterPsName Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("9DA44588-F10D-456D-B103-363B05463390")]
    public interface IFmTransmitterPsName
    {
        /// <summary>
        /// PS index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Index { [System.Runtime.InteropServices.DispIdAttribute(1610743808)] get; }
        /// <summary>
        /// Common fmtransmitter PS name for this/all other than this PS index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        string Name { [System.Runtime.InteropServices.DispIdAttribute(1610743809)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] get; }
    }
    
    /// <summary>
    /// IFmTransmitterPsNames Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("09EE0F40-1BF7-41CE-9AE6-D1143D5BC90E")]
    public interface IFmTransmitterPsNames : System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns the number of PS names.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int Count { [System.Runtime.InteropServices.DispIdAttribute(1610743808)] get; }
        /// <summary>
        /// Returns the property collection item at index.
        /// </summary>
        /// <param name="lIndex">Index value.</param>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPsName this[[System.Runtime.InteropServices.InAttribute()] int lIndex] { [System.Runtime.InteropServices.DispIdAttribute(0)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Return the the enumerator interface.
        /// </summary>
        /// <returns>An IUnknown pointer.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Add a new PS name.
        /// </summary>
        /// <param name="lIndex">Index value, -1 means common name for other than this PS index. 0-9 values are individual names per index.</param>
        /// <param name="bstrName">Name, maximum length is 8 characters.</param>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void AddName(
                [System.Runtime.InteropServices.InAttribute()] int lIndex,
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string bstrName);
    }

    /// <summary>
    /// IFmTransmitterRdsInfos Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("3FCA1BA9-C008-4CA3-B0A7-28D64A61D9C9")]
    public interface IFmTransmitterRdsInfos : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Return the the enumerator interface.
        /// </summary>
        /// <returns>An IUnknown pointer.</returns>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// IFmTransmitterStatus2 Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("61357A0F-037A-4AB4-9EF2-379C7A4E8231")]
    public interface IFmTransmitterStatus2
    {
        /// <summary>
        /// Device status on/off.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        Nokia.ProductApi.HardwareTest.EnumFmTransmitterDeviceState DeviceStatus { [System.Runtime.InteropServices.DispIdAttribute(1610743808)] get; }
        /// <summary>
        /// Frequency in Hz.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int Frequency { [System.Runtime.InteropServices.DispIdAttribute(1610743809)] get; }
        /// <summary>
        /// Preemphasis setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        Nokia.ProductApi.HardwareTest.EnumFmTransmitterPreEmphasis PreEmphasis { [System.Runtime.InteropServices.DispIdAttribute(1610743810)] get; }
        /// <summary>
        /// Standardization body setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Nokia.ProductApi.HardwareTest.EnumFmTransmitterStandardizationBody StandardizationBody { [System.Runtime.InteropServices.DispIdAttribute(1610743811)] get; }
        /// <summary>
        /// Channel spacing in Hz.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        int ChannelSpacing { [System.Runtime.InteropServices.DispIdAttribute(1610743812)] get; }
        /// <summary>
        /// Current power.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        int Power { [System.Runtime.InteropServices.DispIdAttribute(1610743813)] get; }
        /// <summary>
        /// Start of the frequency band in Hz.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        int BandStart { [System.Runtime.InteropServices.DispIdAttribute(1610743814)] get; }
        /// <summary>
        /// End of the frequency band in Hz.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        int BandEnd { [System.Runtime.InteropServices.DispIdAttribute(1610743815)] get; }
        /// <summary>
        /// Current mobile code value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        int MobileCountryCode { [System.Runtime.InteropServices.DispIdAttribute(1610743816)] get; }
        /// <summary>
        /// Current accessory power setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        int AccessoryPower { [System.Runtime.InteropServices.DispIdAttribute(1610743817)] get; }
        /// <summary>
        /// Chip id of the FM Transmitter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        Nokia.ProductApi.HardwareTest.EnumFmTransmitterChipId ChipId { [System.Runtime.InteropServices.DispIdAttribute(1610743818)] get; }
        /// <summary>
        /// PS name objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        Nokia.ProductApi.HardwareTest.IFmTransmitterPsNames PsNames { [System.Runtime.InteropServices.DispIdAttribute(1610743819)] [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)] get; }
    }
}
