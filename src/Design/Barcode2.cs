/*
 * Wraps a scanner device object in a designer-friendly component that holds its settings, opens
 * and closes the device and keeps reads going. While scanning is off, settings go into a Config
 * object. Setting EnableScanner to true constructs the device, copies the scan, decoder and reader
 * settings into it, subscribes to its scan and status events, copies the buffer size and requests
 * one read. Each completed read is passed to the host's OnScan handlers and then a new read is
 * requested, so scanning continues until EnableScanner is set to false, which disposes the device.
 * A flag guarded by a lock tells Config when a scan callback is running, so it skips cancelling
 * and restarting the read then.
 */
using System;
using Symbol.Barcode2;

namespace Symbol.Barcode2.Design
{
	/// <summary>
	/// Settings set on this component and its Config reach the device only in Enable, apart from
	/// ScanDataSize, which is also pushed to a running device.
	/// </summary>
	public class Barcode2 : System.ComponentModel.Component
	{
		/* Private data member objects */
		private DEVICETYPES pDeviceType;
		/// <summary>
		/// Changed only through the EnableScanner setter; in design mode it records the choice
		/// without opening any device.
		/// </summary>
		private bool pbEnableScanner;
		/// <summary>
		/// Lock object used only around writes of pbIsCallbackInProgress in pBarcode2_OnScan.
		/// </summary>
		private object pAccessCallbackCheckFlag = new object();
		
		/* internal data member objects */
		internal Symbol.Barcode2.Barcode2 pBarcode2;
		/// <summary>
		/// True while pBarcode2_OnScan is running the host's handlers and its rescan;
		/// Config.ScanDataSize reads it to decide whether to cancel and restart the pending read
		/// itself.
		/// </summary>
		internal bool pbIsCallbackInProgress;

		/// <summary>
		/// Starts disabled with no device; Config gets a reference back to this component so its
		/// ScanDataSize setter can reach the live device and the callback flag.
		/// </summary>
		public Barcode2()
		{
			this.pDeviceType = DEVICETYPES.FIRSTAVAILABLE;
			this.pbEnableScanner = false;
			this.pBarcode2 = null;
			this.pConfig = new Config(this);
		}

        #region EventHandlers

		/// <summary>
		/// Host-facing handler types; they carry the device's own ScanDataCollection and StatusData
		/// objects unchanged.
		/// </summary>
		public delegate void OnScanEventHandler(ScanDataCollection scanDataCollection);
		public delegate void OnStatusEventHandler(StatusData statusData);
		
		/// <summary>
		/// Backing events for the public OnScan and OnStatus; the device callbacks raise these, and
		/// a null value means no host handler is attached.
		/// </summary>
		private event OnScanEventHandler pOnScan;
		private event OnStatusEventHandler pOnStatus;

		/// <summary>
		/// Handlers run inside pBarcode2_OnScan before the next read is requested, so a handler
		/// that turns scanning off prevents the rescan.
		/// </summary>
		public event OnScanEventHandler OnScan
		{
			add 
			{
				this.pOnScan += value;
			}
			remove
			{
				this.pOnScan -= value;
			}
		}

		/// <summary>
		/// Handlers run from pBarcode2_OnStatus; status events do not trigger any rescan.
		/// </summary>
		public event OnStatusEventHandler OnStatus
		{
			add 
			{
				this.pOnStatus += value;
			}
			remove
			{
				this.pOnStatus -= value;
			}
        }

		#endregion EventHandlers

		#region Properties

        /// <summary>
        /// The same Config instance for the component's life; its scan, decoder and reader settings
        /// are read only when scanning is enabled.
        /// </summary>
        public Config Config
        {
            get
            {
                return pConfig;
            }
        }

		/* DeviceType */
		public DEVICETYPES DeviceType
		{
			get
			{
				return this.pDeviceType;
			}
			// Read only by Enable when constructing the device, so a change made while scanning is
			// on applies after scanning is switched off and on again.
			set
			{
				this.pDeviceType=value;
			}
		}

		/* EnableScanner */
		public bool EnableScanner
		{
			get
			{
				return this.pbEnableScanner;
			}
			// Acts only on a real change, so setting true twice does not construct a second device
			// and setting false twice does not dispose twice.
			set
			{
				if (this.pbEnableScanner != value)
				{
                    this.pbEnableScanner = value;

                    // In a designer the new value is stored but no device is opened or closed;
                    // because the field is already updated, a later set to the same value at run
                    // time would not open it either.
                    if(this.Site != null && this.Site.DesignMode)
                        return;
                    
                    if (this.pbEnableScanner == true)
					{
						/* Enable scanner */
						this.Enable();
					}
					else
					{
						/* Disable scanner */
						this.Disable();
					}
				}
			}
		}

		/// <summary>
		/// Returns the live device or null when scanning is off; the caller gets the same object
		/// this component uses, and Disable disposes it.
		/// </summary>
		public Symbol.Barcode2.Barcode2 GetBarcode2()
		{
			return this.pBarcode2;
		}

		/// <summary>
		/// Settings are copied after construction and before the event subscriptions and the first
		/// Scan, so the first read already uses them. Each call builds a new device; the
		/// EnableScanner setter calls it only after a change from false to true.
		/// </summary>
		private void Enable()
		{
			/* Construct Barcode2 object */
			this.pBarcode2 = new Symbol.Barcode2.Barcode2(this.pDeviceType,"Symbol.Barcode2.Design.Resource");
			
			/* Set Scan parameters */
			this.SetScanParameters();
			/* Set Decoder parameters */
			this.SetDecoderParameters();
			/* set Reader parameters */
			this.SetReaderParameters();

			/* Register for events */
			this.pBarcode2.OnScan+=new Symbol.Barcode2.Barcode2.OnScanHandler(this.pBarcode2_OnScan);
			this.pBarcode2.OnStatus+=new Symbol.Barcode2.Barcode2.OnStatusHandler(this.pBarcode2_OnStatus);
		
			// Copies the buffer size each time scanning is enabled, so a size set while disabled
			// takes effect on the first read.
			this.pBarcode2.Config.ScanDataSize = this.pConfig.ScanDataSize;		
			
			/* Now schedule the scan request */
			this.pBarcode2.Scan();
		}

		/// <summary>
		/// Forwards the device's status unchanged; nothing is done when no host handler is
		/// attached.
		/// </summary>
		private void pBarcode2_OnStatus(StatusData statusData)
		{
			/* Pass event to the user */
			if (pOnStatus != null)
				pOnStatus(statusData);
		}
		
		/// <summary>
		/// Runs on each completed read: marks the callback as running, hands the data to the host,
		/// requests the next read if the device still exists, then clears the mark. The mark stops
		/// Config.ScanDataSize from cancelling and restarting a read while this method is about to
		/// request one itself.
		/// </summary>
		private void pBarcode2_OnScan(ScanDataCollection scanDataCollection)
		{
			
			// Set before the host handlers run, so a ScanDataSize change made inside a handler
			// only stores the value.
			lock(pAccessCallbackCheckFlag)
			{
				/* set flag to indicate that callback is in Progress */
				pbIsCallbackInProgress = true;

			}
			
			/* Pass event to the user */
			if (pOnScan != null)
				pOnScan(scanDataCollection);

			// Copy the latest buffer size just before rescanning. A size the host set from inside
			// its OnScan handler, which skipped the cancel-and-restart in Config, takes effect
			// here on the next read. No rescan when the handler switched scanning off, which
			// disposed and cleared the device.
			if (this.pBarcode2 != null)
			{
				this.pBarcode2.Config.ScanDataSize = this.pConfig.ScanDataSize;
				/* Now schedule re-scan request*/
				this.pBarcode2.Scan();
			}

			// Cleared after the rescan, so from here on a ScanDataSize change cancels and restarts
			// the pending read directly.
			lock(pAccessCallbackCheckFlag)
			{
				/* set flag to indicate that callback is no longer in Progress */
				pbIsCallbackInProgress = false;

			}
		}

		/// <summary>
		/// Does nothing when no device is open; after disposing, the field is cleared so
		/// GetBarcode2 and the scan callback see that scanning is off.
		/// </summary>
		private void Disable()
		{
			if(this.pBarcode2 != null)
			{
				this.pBarcode2.Dispose();
				this.pBarcode2 = null;
			}
		}

		/// <summary>
		/// Chooses a branch from the reader type the device itself reports; for any type other than
		/// laser or imager nothing is set. In each branch a setting is copied only when it differs
		/// from its sentinel: the enum's Default member, or -1 for numeric values, which otherwise
		/// pass through a uint cast, so AimDuration 500 becomes 500 while -1 leaves the device's
		/// value. DisabledEnabled values go through Convert.ToBoolean, which gives true for a
		/// nonzero underlying enum number.
		/// </summary>
		private void SetReaderParameters()
		{
			// Laser-only settings; the imager branch below has its own copy of shared ones such as
			// AimType and LinearSecurityLevel, read from the ImagerSpecific settings instead.
			if(pBarcode2.Config.Reader.ReaderType == READER_TYPES.READER_TYPE_LASER)
			{
				//Aim Type
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimType != AIM_TYPE.AIM_TYPE_DEFAULT)
				    this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.AimType = (Symbol.Barcode2.AIM_TYPE)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimType;
			    
				//Aim Timer
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration != -1)			
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.AimDuration = (uint)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration;
			        
				//Aim Mode
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode != AIM_MODE.AIM_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.AimMode = (Symbol.Barcode2.AIM_MODE)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode;
			        
				//Beam Width
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth != BEAM_WIDTH.DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.BeamWidth = (Symbol.Barcode2.BEAM_WIDTH)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth;
			        
				//Raster Mode
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode != RASTER_MODE.RASTER_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.RasterMode = (Symbol.Barcode2.RASTER_MODE)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode;
			        
				//Beam Timer
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.BeamTimer = (uint)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer;
			        
				//Control Scan Led
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed != DisabledEnabled.Default)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.ControlScanLed = Convert.ToBoolean(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed);
			    
				//Scan Led Logic Level
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel != DisabledEnabled.Default)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = Convert.ToBoolean(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel);
			    
				//Klass Eins Enable
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable != DisabledEnabled.Default)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.KlasseEinsEnable = Convert.ToBoolean(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable);
			    
				//Bidirectional Redundancy
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy != DisabledEnabled.Default)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.BidirRedundancy = Convert.ToBoolean(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy);
			    
				//Linear Security Level
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel != LINEAR_SECURITY_LEVEL.SECURITY_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.LinearSecurityLevel = (Symbol.Barcode2.LINEAR_SECURITY_LEVEL)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel;
			        
				//Pointer timer
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer != -1)
		        
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.PointerTimer = (uint)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer;
			        
				//Raster Height
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.RasterHeight = (uint)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight;
			        
				//DBP Mode
				if(pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode != DBP_MODE.DBP_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.LaserSpecific.DBPMode = (Symbol.Barcode2.DBP_MODE)pConfig.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode;
			}
			else if(pBarcode2.Config.Reader.ReaderType == READER_TYPES.READER_TYPE_IMAGER)
			{
				//Aim Type
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType != AIM_TYPE.AIM_TYPE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.AimType = (Symbol.Barcode2.AIM_TYPE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType;
			    
				//Aim Duration
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.AimDuration = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration;
				
				//Aim Mode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode != AIM_MODE.AIM_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.AimMode = (Symbol.Barcode2.AIM_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode;
			    
				//Beam Timer
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.BeamTimer = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer;
			    
				//Pointer Timer
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.PointerTimer = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer;
			    
				//Image Capture Timeout
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout;
			    
				//Image CompressionTimeout
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout;
			    
				//Linear Security Level
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel != LINEAR_SECURITY_LEVEL.SECURITY_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = (Symbol.Barcode2.LINEAR_SECURITY_LEVEL)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel;

				//Focus Mode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode != FOCUS_MODE.FOCUS_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.FocusMode = (Symbol.Barcode2.FOCUS_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode;

				//Focus Position
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition != FOCUS_POSITION.FOCUS_POSITION_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.FocusPosition = (Symbol.Barcode2.FOCUS_POSITION)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition;

				//PoorQuality1DMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode != DisabledEnabled.Default)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = Convert.ToBoolean(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode);

				//PicklistMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode != PICKLIST_MODE.PICKLIST_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.PicklistMode = (Symbol.Barcode2.PICKLIST_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode;

				//DPMMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode != DPM_MODE.DPM_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.DPMMode = (Symbol.Barcode2.DPM_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode;

				//IlluminationMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode !=ILLUMINATION_MODE.ILLUMINATION_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.IlluminationMode = (Symbol.Barcode2.ILLUMINATION_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode;

				//VFPosition
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom != 0 && pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left != 0 &&
					pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right != 0 && pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top != 0)
				{
					// Reached only when all four sides are nonzero; if any one is 0 the device
					// keeps its whole viewfinder rectangle, so a side cannot be set to 0 here.
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom;
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFPosition.Left = pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left;
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFPosition.Right = pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right;
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFPosition.Top = pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top;
				}

				//VFMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode != VIEWFINDER_MODE.VIEWFINDER_MODE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFMode = (Symbol.Barcode2.VIEWFINDER_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode;

				//VFFeedBack
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback != VIEWFINDER_FEEDBACK.VIEWFINDER_FEEDBACK_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFFeedback = (Symbol.Barcode2.VIEWFINDER_FEEDBACK)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback;

				//VFFeedBackTime
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime != -1)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.VFFeedbackTime = (uint)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime;

				//Inverse1DMode
				if(pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode != INVERSE1D_MODE.INVERSE_DEFAULT)
					this.pBarcode2.Config.Reader.ReaderSpecific.ImagerSpecific.Inverse1DMode = (Symbol.Barcode2.INVERSE1D_MODE)pConfig.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode;
			}
		}

		/// <summary>
		/// Beep frequency, beep time, LED time and wave file are copied every time, with no Default
		/// sentinel, the numbers through a uint cast; scan type and code ID type are copied only
		/// when not Default.
		/// </summary>
		private void SetScanParameters()
		{
			/* Decode Beep Frequency */
			this.pBarcode2.Config.Scanner.DecodeBeepFrequency = (uint)pConfig.ScanParameters.BeepFrequency;
            
			/* Decode Beep Time */
			this.pBarcode2.Config.Scanner.DecodeBeepTime = (uint)pConfig.ScanParameters.BeepTime;
            
			/* Decode Led Time */
			this.pBarcode2.Config.Scanner.DecodeLedTime = (uint)pConfig.ScanParameters.LedTime;            

			/* Decode Wave File */
			this.pBarcode2.Config.Scanner.DecodeWaveFile = pConfig.ScanParameters.WaveFile;

			/* Scan Type */
			if(pConfig.ScanParameters.ScanType != SCANTYPES.Default)
				this.pBarcode2.Config.Scanner.ScanType = (Symbol.Barcode2.SCANTYPES)pConfig.ScanParameters.ScanType;

			// Leaves the device's own code ID setting in place when the host left this at Default.
			if(pConfig.ScanParameters.CodeIdType != CodeIdTypes.Default)
				this.pBarcode2.Config.Scanner.CodeIdType = (Symbol.Barcode2.CodeIdTypes)pConfig.ScanParameters.CodeIdType;
		}

		/// <summary>
		/// Each decoder follows a three-way rule: Enabled switches it on and copies its parameters,
		/// Disabled switches it off and ignores its parameters, and Default touches neither,
		/// leaving the device's setting. For example, CODE93 at Default leaves both its state and
		/// its Redundancy as the device had them.
		/// </summary>
		private void SetDecoderParameters()
		{
			/* CODABAR */
			if(pConfig.DecoderParameters.CODABAR == DisabledEnabled.Enabled)
			{
				// Parameters are copied only on the Enabled path, so they are never sent to a
				// decoder that is being switched off.
				pBarcode2.Config.Decoders.CODABAR.Enabled = true;
				pBarcode2.Config.Decoders.CODABAR.NotisEditing = pConfig.DecoderParameters.CODABARParams.NotisEditing;
				pBarcode2.Config.Decoders.CODABAR.Redundancy = pConfig.DecoderParameters.CODABARParams.Redundancy;
				pBarcode2.Config.Decoders.CODABAR.ClsiEditing = pConfig.DecoderParameters.CODABARParams.ClsiEditing;
			}
			else if(pConfig.DecoderParameters.CODABAR == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.CODABAR.Enabled = false;

			/* CODE93 */
			if(pConfig.DecoderParameters.CODE93 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.CODE93.Enabled = true;
				pBarcode2.Config.Decoders.CODE93.Redundancy = pConfig.DecoderParameters.CODE93Params.Redundancy;
			}
			else if(pConfig.DecoderParameters.CODE93 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.CODE93.Enabled = false;

			/* CODE128 */
			if(pConfig.DecoderParameters.CODE128 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.CODE128.Enabled = true;
				pBarcode2.Config.Decoders.CODE128.EAN128 = pConfig.DecoderParameters.CODE128Params.EAN128;
				pBarcode2.Config.Decoders.CODE128.ISBT128 = pConfig.DecoderParameters.CODE128Params.ISBT128;
				pBarcode2.Config.Decoders.CODE128.Other128 = pConfig.DecoderParameters.CODE128Params.Other128;
				pBarcode2.Config.Decoders.CODE128.Redundancy = pConfig.DecoderParameters.CODE128Params.Redundancy;
			}
			else if(pConfig.DecoderParameters.CODE128 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.CODE128.Enabled = false;

			/* CODE39 */
			if(pConfig.DecoderParameters.CODE39 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.CODE39.Enabled = true;
				pBarcode2.Config.Decoders.CODE39.Code32Prefix = pConfig.DecoderParameters.CODE39Params.Code32Prefix;
				pBarcode2.Config.Decoders.CODE39.Concatenation = pConfig.DecoderParameters.CODE39Params.Concatenation;
				pBarcode2.Config.Decoders.CODE39.ConvertToCode32 = pConfig.DecoderParameters.CODE39Params.ConvertToCode32;
				pBarcode2.Config.Decoders.CODE39.Redundancy = pConfig.DecoderParameters.CODE39Params.Redundancy;
				pBarcode2.Config.Decoders.CODE39.FullAscii = pConfig.DecoderParameters.CODE39Params.FullAscii;
				pBarcode2.Config.Decoders.CODE39.ReportCheckDigit = pConfig.DecoderParameters.CODE39Params.ReportCheckDigit;
				pBarcode2.Config.Decoders.CODE39.VerifyCheckDigit = pConfig.DecoderParameters.CODE39Params.VerifyCheckDigit;
			}
			else if(pConfig.DecoderParameters.CODE39 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.CODE39.Enabled = false;

			/* D2OF5 */
			if(pConfig.DecoderParameters.D2OF5 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.D2OF5.Enabled = true;
				pBarcode2.Config.Decoders.D2OF5.Redundancy = pConfig.DecoderParameters.D2OF5Params.Redundancy;
			}
			else if(pConfig.DecoderParameters.D2OF5 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.D2OF5.Enabled = false;

			/* EAN13 */
			if(pConfig.DecoderParameters.EAN13 == DisabledEnabled.Enabled)
				pBarcode2.Config.Decoders.EAN13.Enabled = true;
			else if(pConfig.DecoderParameters.EAN13 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.EAN13.Enabled = false;

			/* EAN8 */
			if(pConfig.DecoderParameters.EAN8 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.EAN8.Enabled = true;
				pBarcode2.Config.Decoders.EAN8.ConvertToEAN13 = pConfig.DecoderParameters.EAN8Params.ConvertToEAN13;
			}
			else if(pConfig.DecoderParameters.EAN8 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.EAN8.Enabled = false;

			/* I2OF5 */
			if(pConfig.DecoderParameters.I2OF5 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.I2OF5.Enabled = true;
				// Check-digit scheme has its own Default sentinel inside an enabled decoder; the
				// other I2OF5 parameters are copied as they are.
				if(pConfig.DecoderParameters.I2OF5Params.VerifyCheckDigit != Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.Default)
					pBarcode2.Config.Decoders.I2OF5.VerifyCheckDigit = (Symbol.Barcode2.I2OF5.CheckDigitSchemes)pConfig.DecoderParameters.I2OF5Params.VerifyCheckDigit;
				pBarcode2.Config.Decoders.I2OF5.ConvertToEAN13 = pConfig.DecoderParameters.I2OF5Params.ConvertToEAN13;
				pBarcode2.Config.Decoders.I2OF5.Redundancy = pConfig.DecoderParameters.I2OF5Params.Redundancy;
				pBarcode2.Config.Decoders.I2OF5.ReportCheckDigit = pConfig.DecoderParameters.I2OF5Params.ReportCheckDigit;
			}
			else if(pConfig.DecoderParameters.I2OF5 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.I2OF5.Enabled = false;

			/* MSI */
			if(pConfig.DecoderParameters.MSI == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.MSI.Enabled = true;
				// Count and scheme are each guarded by their own Default sentinel, so either can
				// be left to the device while the other is set.
				if(pConfig.DecoderParameters.MSIParams.CheckDigitCount != Symbol.Barcode2.Design.CheckDigitCounts.Default)
					pBarcode2.Config.Decoders.MSI.CheckDigits = (Symbol.Barcode2.CheckDigitCounts)pConfig.DecoderParameters.MSIParams.CheckDigitCount;
				if(pConfig.DecoderParameters.MSIParams.CheckDigitScheme != Symbol.Barcode2.Design.CheckDigitSchemes.Default)
					pBarcode2.Config.Decoders.MSI.CheckDigitScheme = (Symbol.Barcode2.CheckDigitSchemes)pConfig.DecoderParameters.MSIParams.CheckDigitScheme;
				pBarcode2.Config.Decoders.MSI.Redundancy = pConfig.DecoderParameters.MSIParams.Redundancy;
				pBarcode2.Config.Decoders.MSI.ReportCheckDigit = pConfig.DecoderParameters.MSIParams.ReportCheckDigit;
			}
			else if(pConfig.DecoderParameters.MSI == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.MSI.Enabled = false;

			/* UPCA */
			if(pConfig.DecoderParameters.UPCA == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.UPCA.Enabled = true;
				// Preamble is copied only when not Default; ReportCheckDigit is always copied once
				// UPCA is enabled.
				if(pConfig.DecoderParameters.UPCAParams.Preamble != Symbol.Barcode2.Design.Preambles.Default)
					pBarcode2.Config.Decoders.UPCA.Preamble = (Symbol.Barcode2.Preambles)pConfig.DecoderParameters.UPCAParams.Preamble;
				pBarcode2.Config.Decoders.UPCA.ReportCheckDigit = pConfig.DecoderParameters.UPCAParams.ReportCheckDigit;
			}
			else if(pConfig.DecoderParameters.UPCA == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.UPCA.Enabled = false;

			/* UPCE0 */
			if(pConfig.DecoderParameters.UPCE0 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.UPCE0.Enabled = true;
				pBarcode2.Config.Decoders.UPCE0.ConvertToUPCA = pConfig.DecoderParameters.UPCE0Params.ConvertToUPCA;
				// Same Default rule for the UPCE0 preamble; the conversion and check-digit flags
				// are copied as they are.
				if(pConfig.DecoderParameters.UPCE0Params.Preamble != Symbol.Barcode2.Design.Preambles.Default)
					pBarcode2.Config.Decoders.UPCE0.Preamble = (Symbol.Barcode2.Preambles)pConfig.DecoderParameters.UPCE0Params.Preamble;
				pBarcode2.Config.Decoders.UPCE0.ReportCheckDigit = pConfig.DecoderParameters.UPCE0Params.ReportCheckDigit;
			}
			else if(pConfig.DecoderParameters.UPCE0 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.UPCE0.Enabled = false;

			/* KOREAN_3OF5 */
			if(pConfig.DecoderParameters.KOREAN_3OF5 == DisabledEnabled.Enabled)
			{
				pBarcode2.Config.Decoders.KOREAN_3OF5.Enabled = true;
				pBarcode2.Config.Decoders.KOREAN_3OF5.Redundancy = pConfig.DecoderParameters.D2OF5Params.Redundancy;
			}
			else if(pConfig.DecoderParameters.KOREAN_3OF5 == DisabledEnabled.Disabled)
				pBarcode2.Config.Decoders.KOREAN_3OF5.Enabled = false;

		}

        #endregion Properties

        #region Config Properties

        /// <summary>
        /// Created once in the constructor and never replaced, so references returned by the Config
        /// property stay valid.
        /// </summary>
        private Config pConfig;
        #endregion Config Properties
    }

    #region Config class

    /// <summary>
    /// Stores the settings the component applies when scanning is enabled. The parameter objects
    /// are exposed by reference, so the host edits them in place; only ScanDataSize reacts at once
    /// to a change.
    /// </summary>
    public class Config
    {
        #region Private/Internal data
        private ReaderParams pReaderParams;
        /// <summary>
        /// Gives ScanDataSize access to the owner's live device and its callback flag.
        /// </summary>
        internal Barcode2 pBarcode2Control;
        /// <summary>
        /// Buffer size used unless the host sets another; copied into the device by Enable and
        /// before each rescan.
        /// </summary>
        private uint pnScanDataSize = 55;
        private ScanParams pScanParams;
        private DecoderParams pDecoderParams; 
        #endregion Private/Internal data
        
        #region Externally visible objects
        /// <summary>
        /// Internal, so only the owning component creates a Config, always with a reference back to
        /// itself.
        /// </summary>
        internal Config(Barcode2 barcode2Control)
        {
            pReaderParams = new ReaderParams();
            pScanParams = new ScanParams();
            pDecoderParams = new DecoderParams();
            pBarcode2Control = barcode2Control;
        }
        #endregion Externally visible objects

        #region Externally visible properties
        public UInt32 ScanDataSize
        {
            get
            {
                return pnScanDataSize;

            }
            // Stores only a changed value. With the device open and no scan callback running,
            // setting 100 over 55 cancels the pending read, pushes 100 to the device and requests
            // a new read. Inside a callback the value is only stored and pBarcode2_OnScan copies
            // it before its rescan; with scanning off it is only stored and Enable copies it.
            set
            {
                if (pnScanDataSize != value)
                {
                    pnScanDataSize = value;
                    
                    // The flag is read here without taking the owner's lock.
                    if ((pBarcode2Control.pBarcode2 != null) && (!pBarcode2Control.pbIsCallbackInProgress))
                    {
                        //Re-schedule new Scan to use this parameter
                        pBarcode2Control.pBarcode2.ScanCancel();
                        pBarcode2Control.pBarcode2.Config.ScanDataSize = pnScanDataSize;
                        pBarcode2Control.pBarcode2.Scan();
                    }
                    
                }
                
            }
        }

        /// <summary>
        /// The returned object is the live settings; edits are read by the next Enable.
        /// </summary>
        public ScanParams ScanParameters
        {
            get
            {
                return pScanParams;
            }
        }

        /// <summary>
        /// Each decoder's state and parameters here are applied only on the next Enable.
        /// </summary>
        public DecoderParams DecoderParameters
        {
            get
            {
                return pDecoderParams;
            }
        }

        /// <summary>
        /// Holds both laser and imager settings; Enable uses only the set matching the reader type
        /// the device reports.
        /// </summary>
        public ReaderParams ReaderParameters
        {
            get
            {
                return pReaderParams;
            }
        } 
        #endregion Externally visible properties
    }   
    #endregion Config
}
