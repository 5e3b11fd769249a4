/*
 * Stand-in for the instrument libraries that CHTComLib's constructor loads and no job of the
 * program calls: hms_usb_x64, HT_WinUsbLib, HT_CompareLib, HT_TCPintLib and the per-type libraries
 * HT_2020Lib ... HT_x070Lib. Each is this one file built under its name, so that the load
 * succeeds; the simulated instrument is served by the HT_DeviceLib stand-in (stubs/instrument).
 */
int HTSIM_StandIn(void) { return 0; }
