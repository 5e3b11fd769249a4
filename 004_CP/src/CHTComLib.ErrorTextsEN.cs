/*
 * Maps a numeric return code to a fixed English message for display. The method treats the signed
 * 32-bit code as unsigned and looks it up in one switch whose labels are 64-bit hexadecimal
 * constants. Each matched label returns its literal string at once, and any code without a label
 * yields an empty string. It holds no state and calls nothing, so it can be called any number of
 * times in any order. Code 0 and the small positive codes 1 to 4 carry success or status texts,
 * while the 0xE000xxxx and 0xE100xxxx families carry error texts.
 */
using System;

public partial class CHTComLib {
    /// <summary>
    /// Being private and static, it can be reached only from code in the class's own partial parts,
    /// and it needs no instance. Any int is accepted, and the result is never null, since every
    /// path returns a string literal. The empty string is the only result that marks an unlisted
    /// code. Example: lrc = 0 returns the success text, lrc = 3 returns the switch-OFF text, and
    /// lrc = 7 has no label and returns the empty string.
    /// </summary>
    private static string ErrorCodeToStringEN(int lrc) {

        // Treat the return code as an unsigned 32-bit value
        long preventSignedValues = (long)lrc;
        // The cast to long sign-extends, so a negative int such as -536870911 becomes
        // 0xFFFFFFFFE0000001. The mask clears the upper 32 bits and leaves 0xE0000001
        // (3758096385), which matches the "Buffer Size" label. Without the mask, every 0xE... code
        // would stay negative as a long and fall to the default empty string. Non-negative inputs
        // pass through unchanged, e.g. 4 stays 4.
        preventSignedValues &= 0xffffffff;
        // The labels are long literals with the L suffix, so they can hold values above
        // int.MaxValue such as 0xE0000001. C# rejects duplicate labels, so each code has exactly
        // one text, and the ascending hex order only aids reading. Every case returns inside its
        // own braces, so none falls through to the next. Gaps in the numbering, e.g. 0xE0000007 or
        // 0xE000001A, have no label and reach default.
        switch (preventSignedValues) {
        // Zero is the only code whose text reports plain success, and as a non-negative value it
        // passes through the mask unchanged.
        case 0x00000000L: {
                return "The operation completed successfully";
            }

        // Codes 1 and 2 are small positive values that report the state of a series transfer, not
        // a failed call, so they sit outside the negative 0xE... families.
        case 0x00000001L: {
                return "Series is selected but the transfer is not started or still in progress";
            }

        case 0x00000002L: {
                return "Series was selected but the transfer is canceled by the user";
            }

        case 0x00000003L: {
                return "ToDo: Switch the instrument OFF";
            }

        case 0x00000004L: {
                return "ToDo: Restart the instrument (switch OFF/ON)";
            }

        // From here on the codes share the high word 0xE000, and as int values they are all
        // negative, which is why the mask above is needed for them to match. The group up to
        // 0xE0000009 concerns opening the library and its USB, COM and IP interfaces.
        case 0xE0000001L: {
                return "Buffer Size";
            }

        case 0xE0000002L: {
                return "Invalid parameter: Device index";
            }

        case 0xE0000003L: {
                return "Library is already open or is not initialized";
            }

        case 0xE0000004L: {
                return "Library is not open";
            }

        case 0xE0000005L: {
                return "Error initialize USB interface";
            }

        case 0xE0000006L: {
                return "Error initialize COM interface";
            }

        case 0xE0000008L: {
                return "Error invalid parameter";
            }

        case 0xE0000009L: {
                return "Error IP- adress is not available";
            }

        // 0xE0000010 to 0xE0000019 concern passwords, connecting and detecting instruments, and
        // switching them between blackbox and normal mode.
        case 0xE0000010L: {
                return "Invalid password";
            }

        case 0xE0000011L: {
                return "Instrument is already connected";
            }

        case 0xE0000012L: {
                return "No instrument is connected";
            }

        case 0xE0000013L: {
                return "No Instrument with this index is available";
            }

        case 0xE0000014L: {
                return "Automatic disconnect of instrument(s)";
            }

        case 0xE0000015L: {
                return "Instrument is busy";
            }

        case 0xE0000016L: {
                return "Connected instrument is not supported";
            }

        // This text names DetectInstrument() as the call to make first, so the message itself
        // tells users how to recover.
        case 0xE0000017L: {
                return "Unknown instrument parameter. Use DetectInstrument()!";
            }

        case 0xE0000018L: {
                return "Instrument can not be switched in blackbox mode";
            }

        case 0xE0000019L: {
                return "Instrument can not be switched in normal mode";
            }

        // 0xE0000021 to 0xE000002D cover online and streaming modes: invalid rate or channel,
        // empty or overflowing buffers, and starts or stops that fail. 0xE0000029 and 0xE000002A
        // differ in whether values are missed or a record's values are invalid.
        case 0xE0000021L: {
                return "Invalid rate for online mode";
            }

        case 0xE0000022L: {
                return "Invalid channel for online mode";
            }

        case 0xE0000023L: {
                return "No online values in buffer";
            }

        case 0xE0000024L: {
                return "Online mode is active";
            }

        case 0xE0000025L: {
                return "Invalid parameter: Eventflag and Eventhandler";
            }

        case 0xE0000026L: {
                return "Invalid parameter or error start highspeed online mode";
            }

        case 0xE0000027L: {
                return "Invalid number of records or permanent operation is not possible";
            }

        case 0xE0000028L: {
                return "Online mode is stopped - no further values in buffer";
            }

        case 0xE0000029L: {
                return "Overflow internal buffer. Values are missed";
            }

        case 0xE000002AL: {
                return "Overflow buffer. Values in record are invalid";
            }

        case 0xE000002BL: {
                return "Measuring is already active (started)";
            }

        case 0xE000002CL: {
                return "Online streaming cannot be started";
            }

        case 0xE000002DL: {
                return "Online streaming cannot be stopped";
            }

        // 0xE0000031 to 0xE000003D concern series of measurement: their numbers, records, block
        // size, loading state, damage, and the formats used to build directory and file names.
        case 0xE0000031L: {
                return "Invalid number for series of measurement (does not exist)";
            }

        case 0xE0000032L: {
                return "Series of measurement is empty";
            }

        case 0xE0000033L: {
                return "Invalid record number";
            }

        case 0xE0000034L: {
                return "Invalid records";
            }

        case 0xE0000035L: {
                return "Instrument does not support series of measurement";
            }

        case 0xE0000036L: {
                return "Unknown parameter of series of measurement";
            }

        case 0xE0000037L: {
                return "Invalid blocksize. See size send buffer of instrument";
            }

        // 0xE0000038 and 0xE0000039 describe loading series from SD card into DRAM: one reports a
        // load still running, the other a load cancelled by an error.
        case 0xE0000038L: {
                return "Process loading measuring series from SD- card to DRAM still active";
            }

        case 0xE0000039L: {
                return "Process loading of at least one measuring series was cancelled by an error";
            }

        case 0xE000003AL: {
                return "Series of measurement is damaged";
            }

        case 0xE000003BL: {
                return "Format for building directory is invalid";
            }

        case 0xE000003CL: {
                return "Format for building filename is invalid";
            }

        case 0xE000003DL: {
                return "Serie is invalid and cannot be analyzed by HYDROcom (differences in data structures?). Perhaps a firmwareupdate is recommended";
            }

        // 0xE0000040 to 0xE0000049 report communication failures, from a closed channel through
        // timeouts and TCP/IP errors to removed devices and an instrument that stops responding.
        case 0xE0000040L: {
                return "Communication channel is not open";
            }

        case 0xE0000041L: {
                return "communication error";
            }

        case 0xE0000042L: {
                return "Common error parameter";
            }

        case 0xE0000043L: {
                return "Invalid function. Is not supported by the instrument";
            }

        case 0xE0000044L: {
                return "Function is rejected by the instrument";
            }

        case 0xE0000045L: {
                return "Timeout (A function is in use by other process)";
            }

        case 0xE0000046L: {
                return "TCP/IP communication error";
            }

        case 0xE0000047L: {
                return "Communication error (device removed)";
            }

        case 0xE0000048L: {
                return "Communication error (blocked by running memory)";
            }

        case 0xE0000049L: {
                return "One instrument does not response any more";
            }

        // 0xE000004A to 0xE000004F narrow an instrument refusal down to a cause: an ISDS channel,
        // an unsupported channel function, blackbox mode, a firmware error, a stale answer format,
        // or the basic state needed before blackbox mode.
        case 0xE000004AL: {
                return "Function is rejected by the instrument (ISDS- channel blocks modification of some parameter)";
            }

        case 0xE000004BL: {
                return "Function is not supported by selected channel";
            }

        case 0xE000004CL: {
                return "Device cannot be set to blackbox mode or reset from it";
            }

        case 0xE000004DL: {
                return "Programming error in instrument firmware (reacts in undefined ways)";
            }

        case 0xE000004EL: {
                return "Answer from instrument has wrong data format (pending message from old command?)";
            }

        case 0xE000004FL: {
                return "Instrument is not in the basic state to set in blackbox mode (e.g. recording is active, instrument not in the menu for show measuring values, series No. 200 is not empty)";
            }

        // 0xE0000050 to 0xE000005F concern channel programming: channel type, variable, unit,
        // sensor and signal types, measuring method, calibration, linearisation tables, dk/dt
        // timeout and formulas.
        case 0xE0000050L: {
                return "Channel type does not fit to the instrument";
            }

        case 0xE0000051L: {
                return "Invalid variable or variable is not supported by instrument";
            }

        case 0xE0000052L: {
                return "Invalid unit or unit is not supported by instrument";
            }

        case 0xE0000053L: {
                return "Defined sensor type ist not valid for selected channel";
            }

        case 0xE0000054L: {
                return "Defined signal type is not valid for selected channel";
            }

        case 0xE0000055L: {
                return "Measuring method is not valid for selected channel";
            }

        case 0xE0000056L: {
                return "Invalid or missing calibration values";
            }

        case 0xE0000057L: {
                return "Invalid or missing linearisation table for measuring method linearisation";
            }

        case 0xE0000058L: {
                return "Unknown channel parameter";
            }

        case 0xE0000059L: {
                return "Channel is a Can- channel. Parameter for Can is missing";
            }

        case 0xE000005AL: {
                return "Channel is not a Can- channel. Parameter for Can are ignored";
            }

        case 0xE000005BL: {
                return "Error linearisation table: name is missing or too long/different unit/invalid values";
            }

        case 0xE000005CL: {
                return "Error combination variable/unit: is not supported by the instrument";
            }

        case 0xE000005DL: {
                return "Error calculation timeout for dk/dt (0...999)";
            }

        case 0xE000005EL: {
                return "Error formula (invalid or too long)";
            }

        case 0xE000005FL: {
                return "Error during programm the channel";
            }

        // 0xE0000060 to 0xE000006A name the CAN channel parameter that failed, shown in angle
        // brackets inside the text. 0xE0000064 says <DataSize> with <DataOfs> must stay within 8
        // bytes or 64 bits. There are no labels for 0xE000006B to 0xE000006E.
        case 0xE0000060L: {
                return "Parameter <Identifier> is invalid";
            }

        case 0xE0000061L: {
                return "Parameter <CanCalculation> is invalid";
            }

        case 0xE0000062L: {
                return "Parameter <CanSpec> is invalid";
            }

        case 0xE0000063L: {
                return "Parameter <DataType> is invalid";
            }

        case 0xE0000064L: {
                return "Parameter <DataSize> is invalid or exceeds with <DataOfs> 8 bytes/64 bits";
            }

        case 0xE0000065L: {
                return "Parameter <DataOfs> is invalid";
            }

        case 0xE0000066L: {
                return "Parameter <DataOrder> is invalid";
            }

        case 0xE0000067L: {
                return "Parameter <CanOpenmask> is invalid";
            }

        case 0xE0000068L: {
                return "Parameter <CanValues> is invalid";
            }

        case 0xE0000069L: {
                return "Parameter <Measvalues> is invalid";
            }

        case 0xE000006AL: {
                return "Parameter <Sensorname> too long";
            }

        case 0xE000006FL: {
                return "Error during programm the can- channel";
            }

        // 0xE0000071 to 0xE000007F concern memory settings: channel, scanning rate, memory time
        // and size, pretrigger, and the trigger link, channel, condition, value, status and time.
        case 0xE0000071L: {
                return "Invalid channel for memory";
            }

        case 0xE0000072L: {
                return "Invalid scanning rate";
            }

        case 0xE0000073L: {
                return "Invalid memory time";
            }

        case 0xE0000074L: {
                return "Memory size is too small";
            }

        case 0xE0000075L: {
                return "Invalid pretrigger value";
            }

        case 0xE0000076L: {
                return "Invalid setting for trigger link";
            }

        case 0xE0000077L: {
                return "Invalid trigger channel";
            }

        case 0xE0000078L: {
                return "Invalid trigger condition";
            }

        case 0xE0000079L: {
                return "Invalid trigger value";
            }

        case 0xE000007AL: {
                return "Invalid trigger status";
            }

        case 0xE000007BL: {
                return "Invalid parameter trigger time";
            }

        case 0xE000007EL: {
                return "Error during programm memory";
            }

        case 0xE000007FL: {
                return "Channel is not available in the instrument";
            }

        // 0xE0000081 to 0xE000008F concern frequency, gate time, and the average and hardware
        // filters. 0xE0000085 to 0xE000008E have no label and reach default.
        case 0xE0000081L: {
                return "Invalid parameter for frequenz or instrument does not support this setting";
            }

        case 0xE0000082L: {
                return "Invalid parameter for gate time";
            }

        case 0xE0000083L: {
                return "Invalid parameter for average filter";
            }

        case 0xE0000084L: {
                return "Invalid parameter for hardware  filter";
            }

        case 0xE000008FL: {
                return "Error during programm filter";
            }

        // 0xE0000091 to 0xE0000095 report failures to start or delete memory, a trigger key
        // without function, and an unsupported number of memory channels.
        case 0xE0000091L: {
                return "Error during start memory";
            }

        case 0xE0000092L: {
                return "Trigger key without function";
            }

        case 0xE0000093L: {
                return "Error during delete memory";
            }

        case 0xE0000094L: {
                return "Error start memory (caused by unknown memory parameters)";
            }

        case 0xE0000095L: {
                return "Number of memory channels is not supported by the instrument";
            }

        // 0xE00000A0 to 0xE00000A2 cover the mode, channel index and operator of a DIO-OUT
        // channel.
        case 0xE00000A0L: {
                return "Invalid mode for DIO_OUT channel";
            }

        case 0xE00000A1L: {
                return "Invalid channel index for DIO-OUT channel";
            }

        case 0xE00000A2L: {
                return "Invalid condition (operator) for DIO-OUT channel";
            }

        // 0xE00000B0 to 0xE00000B4 cover display rate, scaling and channel selection. The last of
        // these says the instrument corrects the channel count by itself.
        case 0xE00000B0L: {
                return "Invalid value for display rate";
            }

        case 0xE00000B1L: {
                return "Invalid values for scaling";
            }

        case 0xE00000B2L: {
                return "For the display at least one channel has to be selected in an instrument";
            }

        case 0xE00000B3L: {
                return "Device does not manage any display parameter";
            }

        case 0xE00000B4L: {
                return "Device does not support the quantity of selected channels. It will be corrected automatically.";
            }

        // 0xE00000C0 to 0xE00000C7 cover device settings. Several texts state length limits: 51
        // characters for the company name, and 15 for the password and the station name.
        case 0xE00000C0L: {
                return "Invalid language. Is not supported by the instrument";
            }

        case 0xE00000C1L: {
                return "Company name is too long (max. 51 characters)";
            }

        case 0xE00000C2L: {
                return "password is too long (max. 15 characters)";
            }

        case 0xE00000C3L: {
                return "Device parameter are invalid or unknown";
            }

        case 0xE00000C4L: {
                return "Set date and time in device failed";
            }

        case 0xE00000C5L: {
                return "Printer control and printer type does not match";
            }

        case 0xE00000C6L: {
                return "Station name is too long (max. 15 characters)";
            }

        case 0xE00000C7L: {
                return "Device structure cannot be used (build with old firmware)";
            }

        // 0xE00000D0 to 0xE00000DF concern firmware update files. They cover finding and reading
        // the update, preload and monitor files, matching them to the instrument, and tracking
        // whether an update process is active.
        case 0xE00000D0L: {
                return "File for update not found or no access to it";
            }

        case 0xE00000D1L: {
                return "Memory cannot be bound to load firmware file";
            }

        case 0xE00000D2L: {
                return "File for update read error";
            }

        case 0xE00000D3L: {
                return "File for update does not match the instrument";
            }

        case 0xE00000D4L: {
                return "Firmware update of this instrument is not supported by the library";
            }

        case 0xE00000D5L: {
                return "Firmware file too old. After an update you wouldn't have the whole functionality of this library";
            }

        case 0xE00000D6L: {
                return "At the moment is no update process active";
            }

        case 0xE00000D7L: {
                return "Error during cancel update process";
            }

        case 0xE00000D8L: {
                return "An update process is already running";
            }

        case 0xE00000D9L: {
                return "Update error detected during verify stage";
            }

        case 0xE00000DAL: {
                return "Firmware/hardware mismatch";
            }

        case 0xE00000DBL: {
                return "Preload-file for update not found or no access to it";
            }

        case 0xE00000DCL: {
                return "Monitor-file for update not found or no access to it";
            }

        case 0xE00000DDL: {
                return "Preload-File for update read error";
            }

        case 0xE00000DEL: {
                return "Monitor-File for update read error";
            }

        case 0xE00000DFL: {
                return "Preload file directory is not available";
            }

        // 0xE00000E0 to 0xE00000E5 cover the update link itself: a silent instrument,
        // PrepareFirmwareUpdateRS232() not called first, a processor that does not stop, a missing
        // boot file or SubType key, and an update thread still running.
        case 0xE00000E0L: {
                return "Instrument does not response";
            }

        case 0xE00000E1L: {
                return "Call function PrepareFirmwareUpdateRS232() at first";
            }

        case 0xE00000E2L: {
                return "ARM-processor does not stop";
            }

        case 0xE00000E3L: {
                return "Boot-file for update not found or no access to it";
            }

        case 0xE00000E4L: {
                return "Key <SubType> is not avaiable in the firmware file";
            }

        case 0xE00000E5L: {
                return "Update process (thread) is still running";
            }

        // 0xE00000EF reports a failed format of the memory card. 0xE00000F0 to 0xE00000F7 report
        // Multibox measuring conflicts, a lost connection to the instrument, and errors mounting
        // or exposing a volume.
        case 0xE00000EFL: {
                return "Error during format memory card";
            }

        case 0xE00000F0L: {
                return "For measuring only a single Multibox has to be involved";
            }

        case 0xE00000F1L: {
                return "Multibox has rejected start measuring because of invalid parameter";
            }

        case 0xE00000F2L: {
                return "Measuring cannot be suspended because of an activated recording with a Multibox 306x";
            }

        case 0xE00000F3L: {
                return "Measuring cannot be cancelled because of an activated recording with a Multibox 306x";
            }

        case 0xE00000F4L: {
                return "Measuring is not active";
            }

        case 0xE00000F5L: {
                return "No values because measuring thread has lost connection to instrument (e.g. cable break or instrument switched OFF)";
            }

        case 0xE00000F6L: {
                return "Error mount volume";
            }

        case 0xE00000F7L: {
                return "Error expose volume";
            }

        // 0xE0000100 to 0xE0000104 concern channel index, name, filter and reference channel, plus
        // channel structures built with old firmware.
        case 0xE0000100L: {
                return "Invalid channel index";
            }

        case 0xE0000101L: {
                return "Invalid channel name (too long)";
            }

        case 0xE0000102L: {
                return "Invalid filter parameter for type of selected channel";
            }

        case 0xE0000103L: {
                return "Invalid channel for reference (only analog and f- channels are possible)";
            }

        case 0xE0000104L: {
                return "Channel structure cannot be used (build with old firmware)";
            }

        // 0xE0000110 to 0xE0000121 concern starting, stopping, deleting and transferring memory.
        // The texts give limits such as 48 channels and name PrepareStartMemory() as a required
        // earlier call.
        case 0xE0000110L: {
                return "Memory couldn't be started in the instrument";
            }

        case 0xE0000111L: {
                return "Memory couldn't be stopped in the instrument";
            }

        case 0xE0000112L: {
                return "Memory couldn't be deleted in the instrument";
            }

        case 0xE0000113L: {
                return "Memory is still active - transfer cannot be started";
            }

        case 0xE0000114L: {
                return "Transfer of memory is already started";
            }

        case 0xE0000115L: {
                return "Memory couldn't be started because of channel number (max. 48)";
            }

        case 0xE0000116L: {
                return "Memory of instrument is full. Delete at least one measurement";
            }

        case 0xE0000117L: {
                return "Start memory in 2-6 instruments without trigger cable is only possible with no trigger or trigger on KEY";
            }

        case 0xE0000118L: {
                return "Manual trigger for this instrument is not possible (memory runs with another trigger mode)";
            }

        case 0xE0000119L: {
                return "Missing function PrepareStartMemory() before start memory";
            }

        case 0xE000011AL: {
                return "Only one Multibox can be involved in a recording";
            }

        case 0xE000011BL: {
                return "Before start recording with Multibox the measuring has to be activated";
            }

        case 0xE000011CL: {
                return "There are no selected channels for recording";
            }

        case 0xE000011DL: {
                return "Memory couldn't be started because it is already started";
            }

        case 0xE000011EL: {
                return "Memory is not available for transfer";
            }

        case 0xE000011FL: {
                return "Function is blocked because a recording is still active";
            }

        case 0xE0000120L: {
                return "A trigger in the master instrument has to be used to avoid synchronisation error";
            }

        case 0xE0000121L: {
                return "The number of selected recording channels are too big for a certain instrument";
            }

        // 0xE0000130 to 0xE0000139 concern projects and project files. 0xE0000134 gives the file
        // name rule: at most 8 characters with the extension PRJ.
        case 0xE0000130L: {
                return "Project cannot be saved/renamed because of missing project name ";
            }

        case 0xE0000131L: {
                return "Project index is invalid. Instrument supports not this project index ";
            }

        case 0xE0000132L: {
                return "Invalid project name (too long or missing)";
            }

        case 0xE0000133L: {
                return "Project is not available";
            }

        case 0xE0000134L: {
                return "Project file name is invalid (max. 8 characters and extension 'PRJ'";
            }

        case 0xE0000135L: {
                return "Project file cannot be created (no write access or invalid file name)";
            }

        case 0xE0000136L: {
                return "Project file read error";
            }

        case 0xE0000137L: {
                return "Project file has invalid format or parameter";
            }

        case 0xE0000138L: {
                return "Project file write error";
            }

        case 0xE0000139L: {
                return "Project file size exceeds the filebuffer";
            }

        // 0xE0000140 and 0xE0000141 concern the password and mask that disable or enable
        // functions. 0xE0000150 to 0xE0000152 follow with refusals caused by scanning-rate and
        // filter conflicts or an active recording.
        case 0xE0000140L: {
                return "Password for disable/enable functions is wrong";
            }

        case 0xE0000141L: {
                return "Mask is invalid (disables functions which cannot be blocked)";
            }

        case 0xE0000150L: {
                return "Function is rejected from the instrument because of conflict scanning rate and SW-filter";
            }

        case 0xE0000151L: {
                return "Function is rejected from the instrument because of conflict scanning rate and HW-filter";
            }

        case 0xE0000152L: {
                return "Function is rejected from the instrument because a recording is still active in the instrument";
            }

        // 0xE0000160 to 0xE000016C concern the CAN bus: receive channels, identifiers, node IDs
        // from 0 to 127, trace files of at most 100 messages, and threads or timeouts while
        // waiting for CAN answers.
        case 0xE0000160L: {
                return "Function is rejected because the CAN-receive channels are not set";
            }

        case 0xE0000161L: {
                return "Identifier does not match the CAN specification";
            }

        case 0xE0000162L: {
                return "Invalid node ID (0-127)";
            }

        case 0xE0000163L: {
                return "Trace File not found or no access to it";
            }

        case 0xE0000164L: {
                return "Invalid Trace file structure";
            }

        case 0xE0000165L: {
                return "Invalid data length in Trace file message line";
            }

        case 0xE0000166L: {
                return "Invalid number of messages (max. 100)";
            }

        case 0xE0000167L: {
                return "Can message wasn't handled until now";
            }

        case 0xE0000168L: {
                return "CAN thread to handle send block of messages is still active";
            }

        case 0xE0000169L: {
                return "Received message from CAN is not the expected message";
            }

        case 0xE000016AL: {
                return "Debug-message for waiting on resume command";
            }

        case 0xE000016BL: {
                return "Functions is rejected because the CAN bus is not active in instrument";
            }

        case 0xE000016CL: {
                return "Timeout is expired and no CAN answer is received";
            }

        // 0xE0000170 and 0xE0000171 report failed starts of LAN and CANopen, and 0xE0000180 a LAN
        // error or lost connection.
        case 0xE0000170L: {
                return "Error Start LAN";
            }

        case 0xE0000171L: {
                return "Error Start CANopen";
            }

        case 0xE0000180L: {
                return "Error communication LAN (TCP/IP) or connection is lost";
            }

        // 0xE0000190 to 0xE0000199 all begin their text with "Error in formula:" and state a rule.
        // Examples are at most 40 characters, at most 15 digits per absolute term, at most 15
        // operators, and no reference to a later channel.
        case 0xE0000190L: {
                return "Error in formula: max. 40 characters";
            }

        case 0xE0000191L: {
                return "Error in formula: definition is missing";
            }

        case 0xE0000192L: {
                return "Error in formula: error  brackets";
            }

        case 0xE0000193L: {
                return "Error in formula: error in channel name ('k' or 'K') and/or cannel number";
            }

        case 0xE0000194L: {
                return "Error in formula: absolute term too long, max. 15 digits";
            }

        case 0xE0000195L: {
                return "Error in formula: error operator";
            }

        case 0xE0000196L: {
                return "Error in formula: invalid characters";
            }

        case 0xE0000197L: {
                return "Error in formula: derivation";
            }

        case 0xE0000198L: {
                return "Error in formula: too complex, max. 15 operators/absolute terms";
            }

        case 0xE0000199L: {
                return "Error in formula: referenced channel is after actual channel";
            }

        // 0xE00001A0 stands alone for analog OUT reference values. 0xE0000200 to 0xE0000209 then
        // cover general errors such as an unknown instrument, active or uncancellable threads, an
        // empty buffer and failed memory allocation.
        case 0xE00001A0L: {
                return "Error parameter analog OUT: Reference values";
            }

        case 0xE0000200L: {
                return "Unknown instrument";
            }

        case 0xE0000201L: {
                return "A thread is still active (detect channel or memory transfer)";
            }

        case 0xE0000202L: {
                return "A thread couldn't be cancelled";
            }

        case 0xE0000203L: {
                return "Buffer is empty";
            }

        case 0xE0000204L: {
                return "Invalid using of a function";
            }

        case 0xE0000205L: {
                return "Invalid using of function (does not fit to channel type)";
            }

        case 0xE0000206L: {
                return "Allocate memory failed";
            }

        case 0xE0000207L: {
                return "Language is not supported by the library";
            }

        case 0xE0000208L: {
                return "Requested block size exceeds size send buffer of instrument";
            }

        case 0xE0000209L: {
                return "Invalid parameter for particle size";
            }

        // 0xE0000210 to 0xE0000222 concern test procedure files and their PAD, PAM, IRQ and BMP
        // parts. They range from opening and reading the files to memory limits in the instrument
        // and a name of at most 20 characters.
        case 0xE0000210L: {
                return "Error open test procedure file (PAD)";
            }

        case 0xE0000211L: {
                return "Error access test procedure file (PAD)";
            }

        case 0xE0000212L: {
                return "Test procedure file (PAD) in old DOS-format";
            }

        case 0xE0000213L: {
                return "Error open test procedure module file (PAM)";
            }

        case 0xE0000214L: {
                return "Error access test procedure module file (PAM)";
            }

        case 0xE0000215L: {
                return "Test procedure module file (PAM) in old DOS-format";
            }

        case 0xE0000216L: {
                return "Error access test procedure interrupt file (IRQ)";
            }

        case 0xE0000217L: {
                return "Test procedure interrupt file (IRQ) in old DOS-format";
            }

        case 0xE0000218L: {
                return "Error access picture file (BMP)";
            }

        case 0xE0000219L: {
                return "The depth of color of a picture file (BMP) is not supported by the instrument";
            }

        case 0xE000021AL: {
                return "There isn't any test procedure prepared for transfer";
            }

        case 0xE000021BL: {
                return "File is not a PAD- file";
            }

        case 0xE000021CL: {
                return "File has not the PAD-format";
            }

        case 0xE000021DL: {
                return "Memory for test procedures is full";
            }

        case 0xE000021EL: {
                return "Error during file write operation of a test procedure element";
            }

        case 0xE000021FL: {
                return "Not enough memory for selected PAD in the instrument";
            }

        case 0xE0000220L: {
                return "Not enough memory for data created during run the test procedure in the instrument";
            }

        case 0xE0000221L: {
                return "Not enough memory for data base records during run the test procedure in the instrument";
            }

        case 0xE0000222L: {
                return "Invalid name of the test procedure (empty or has more than 20 characters)";
            }

        // 0xE0000280 to 0xE0000283 report a mismatch between an answer, command length or data
        // structure and the command sent. 0xE0000290 reports a file that couldn't be created.
        case 0xE0000280L: {
                return "Answer in buffer does not fit to sended command";
            }

        case 0xE0000281L: {
                return "Unknown command (instrument does not support the sended command)";
            }

        case 0xE0000282L: {
                return "Command len is invalid";
            }

        case 0xE0000283L: {
                return "Sended data structure has an invalid size";
            }

        case 0xE0000290L: {
                return "The file couldn't be created";
            }

        // 0xE0000300 to 0xE0000315 cover programming and setup errors. They include mismatched DLL
        // and firmware versions, licences, functions unavailable over TCP/IP, call orders named in
        // the texts, and a zero CAN calculation factor.
        case 0xE0000300L: {
                return "Programming error";
            }

        case 0xE0000301L: {
                return "Different versions of DLL's";
            }

        case 0xE0000302L: {
                return "Invalid license code";
            }

        case 0xE0000303L: {
                return "License is necessary for this function";
            }

        case 0xE0000304L: {
                return "Function is not supported via TCP/IP interface";
            }

        case 0xE0000305L: {
                return "Programming error by using function PrepareStartMemory(): wrong master device for recording";
            }

        case 0xE0000306L: {
                return "LAN parameter cannot be modified via TCP/IP connection";
            }

        case 0xE0000307L: {
                return "Programming Error (call ReadChannelParameter() before using StartMeasuring())";
            }

        case 0xE0000308L: {
                return "At least one instrument is already bound to another application";
            }

        case 0xE0000310L: {
                return "Firmware version (instrument) and software version (PC) do not match";
            }

        case 0xE0000311L: {
                return "Firmware version in the instrument has to be updated";
            }

        case 0xE0000312L: {
                return "Function is not supported in TCP internal";
            }

        // 0xE0000313 and 0xE0000314 report that a remote host refused the connection or timed out,
        // alongside the TCP/IP texts at 0xE0000046 and 0xE0000180.
        case 0xE0000313L: {
                return "Remote host refuses connection";
            }

        case 0xE0000314L: {
                return "Remote host timeout / lost connection";
            }

        case 0xE0000315L: {
                return "CAN calculation factor must not be equal to zero";
            }

        // From here the high word is 0xE100 rather than 0xE000, so these codes form a separate
        // family. Most of its texts concern opening, reading, creating and writing MWF- files, and
        // a few cover MWI- files and channel parameters.
        case 0xE1000001L: {
                return "Error open file: MWF- file is created by a newer version of library";
            }

        case 0xE1000002L: {
                return "The file is not a MWF- file or the file header is invalid";
            }

        case 0xE1000003L: {
                return "Error open file: MWF- file is still opened";
            }

        // This text states a required call order: ReadFirst() must be called before ReadNext().
        case 0xE1000004L: {
                return "Error read file: Before using the function ReadNext() a call of function ReadFirst() is neccesary. (programmiing error) ";
            }

        case 0xE1000005L: {
                return "Error read file: MWF- file has to be opened before";
            }

        case 0xE1000006L: {
                return "Error open file: The file cannot be opened for read operation";
            }

        case 0xE1000007L: {
                return "Error channel index: The channel is not available in the MWF- file";
            }

        case 0xE1000008L: {
                return "A MWF- file with this name already exists";
            }

        case 0xE1000009L: {
                return "Error create MWF- file";
            }

        case 0xE100000AL: {
                return "A new MWF- file cannot be created because a file is already opened for write operations";
            }

        case 0xE100000BL: {
                return "Error write file: The MWF- file was not opened for write operations";
            }

        // 0xE100000C to 0xE1000018 concern adding channels to a file and checking their
        // parameters. Per 0xE1000010, a channel can't be added once the file holds a data record.
        case 0xE100000CL: {
                return "Error add a channel to the file: The MWF- file contains already the maximum number of supported channels";
            }

        case 0xE100000DL: {
                return "Invalid parameter for variable";
            }

        case 0xE100000EL: {
                return "Invalid parameter for unit";
            }

        case 0xE100000FL: {
                return "In the MWF- file a channel with the same identification already exists";
            }

        case 0xE1000010L: {
                return "Error add a channel to the file: The file contains already a data record";
            }

        case 0xE1000011L: {
                return "Invalid parameter for channel description";
            }

        case 0xE1000012L: {
                return "Invalid parameter for channel number";
            }

        case 0xE1000013L: {
                return "Invalid parameter for signal type";
            }

        case 0xE1000014L: {
                return "Invalid parameter for zero alignment";
            }

        case 0xE1000015L: {
                return "Invalid channel parameter (Measuring range, calibration value,...)";
            }

        case 0xE1000016L: {
                return "Invalid parameter for channel filter";
            }

        case 0xE1000017L: {
                return "Invalid parameter for linearisation";
            }

        case 0xE1000018L: {
                return "Invalid parameter (length of string)";
            }

        // 0xE1000019 to 0xE1000026 cover date and time formats, open modes, sharing violations,
        // unsupported file versions and sub channel counts. 0xE1000022 is the text for an invalid
        // error code.
        case 0xE1000019L: {
                return "Invalid format for date";
            }

        case 0xE100001AL: {
                return "Invalid format for time";
            }

        case 0xE100001BL: {
                return "Error open file for write operations";
            }

        case 0xE100001CL: {
                return "Error open file for read/write operations (modify)";
            }

        case 0xE100001DL: {
                return "Error open file for read/write operations (file is still open)";
            }

        case 0xE100001EL: {
                return "File caanot by modified (old MF format)";
            }

        case 0xE100001FL: {
                return "There is no file opened for write and read operations";
            }

        case 0xE1000020L: {
                return "File is in use by other process (sharing violation)";
            }

        case 0xE1000021L: {
                return "Version of MWF- file is not supported (developer version)";
            }

        case 0xE1000022L: {
                return "Invalid error code";
            }

        case 0xE1000023L: {
                return "Fast access to the MWF- file is not supported";
            }

        case 0xE1000024L: {
                return "Name for MWI- file cannot be created";
            }

        case 0xE1000025L: {
                return "Error create MWI- file";
            }

        case 0xE1000026L: {
                return "Invalid parameter for number of sub channels";
            }

        // Any masked value without a label reaches this branch, including gaps inside the families
        // and every positive code above 4. It returns an empty string rather than null or an
        // exception, so an empty result is how an unknown code shows up.
        default: {
                return "";
            }
        }
    }
}
