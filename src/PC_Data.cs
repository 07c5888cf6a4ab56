/*
 * Declares three byte-by-byte parameter layouts. Sequential layout with Pack = 1 and byte-only
 * fields leaves no padding, so each field's byte offset equals its position and each struct's size
 * equals its field count. All three begin with the same eight fields, BaudRateMode through ID. The
 * two servo layouts share thirteen leading fields through PWMMaxH, and each struct ends with
 * Check.
 */
using System.Runtime.InteropServices;

// ===========================================================
//
// Name   : BoosterBxxV2A5
// Type   : defined struct
// --------------------------------
// ===========================================================

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParameterType_BoosterBxxV2A5
{
    /// <summary>
    /// Offsets 0 to 7, BaudRateMode through ID, have the same names and order in the other two
    /// structs, so code reading only these bytes can handle any of the three alike.
    /// </summary>
    public byte BaudRateMode;
    public byte ProtocolVer;
    public byte DeviceClass;
    public byte DeviceSubClass;
    public byte HardwareVer;
    public byte SoftwareVer;
    public byte Command;
    public byte ID;
    /// <summary>
    /// From CmdMode at offset 8 onward, the layout belongs to this struct alone.
    /// </summary>
    public byte CmdMode;
    public byte ControlMode;
    public byte AutoStart;
    public byte ProtectOC;
    public byte LimitedT;
    public byte CurrentT;
    public byte LimitedLV;
    public byte LimitedHV;
    public byte CurrentV;
    public byte LimitedOCA;
    public byte TimeoutOCA;
    public byte LimitedOCB;
    public byte TimeoutOCB;
    /// <summary>
    /// The motion fields come in A, B and AB sets at separate offsets: AccA is at 21, AccB at 23,
    /// VelocityA at 25, AccAB at 29 and VelocityAB at 31.
    /// </summary>
    public byte AccA;
    public byte DecA;
    public byte AccB;
    public byte DecB;
    public byte VelocityA;
    public byte VelocityB;
    public byte LimitedOCAB;
    public byte TimeoutOCAB;
    public byte AccAB;
    public byte DecAB;
    public byte VelocityAB;
    /// <summary>
    /// Check sits at offset 32, the last of 33 bytes.
    /// </summary>
    public byte Check;
}
// ===========================================================
//
// Name   : SoftServoB10CH
// Type   : defined struct
// --------------------------------
// ===========================================================

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParameterType_SoftServoB10CH
{
    public byte BaudRateMode;
    public byte ProtocolVer;
    public byte DeviceClass;
    public byte DeviceSubClass;
    public byte HardwareVer;
    public byte SoftwareVer;
    public byte Command;
    public byte ID;
    /// <summary>
    /// PWMCycle through PWMMaxH fill offsets 8 to 12, here and in the 24-channel struct alike.
    /// </summary>
    public byte PWMCycle;
    public byte PWMMinL;
    public byte PWMMinH;
    public byte PWMMaxL;
    public byte PWMMaxH;
    /// <summary>
    /// Channel1 is at offset 13, the same value as OFFSET_POS in the form, and the ten channels end
    /// at offset 22.
    /// </summary>
    public byte Channel1;
    public byte Channel2;
    public byte Channel3;
    public byte Channel4;
    public byte Channel5;
    public byte Channel6;
    public byte Channel7;
    public byte Channel8;
    public byte Channel9;
    public byte Channel10;
    /// <summary>
    /// Velocity1 follows at offset 23, ten bytes after Channel1; in the 24-channel layout the same
    /// gap is 24.
    /// </summary>
    public byte Velocity1;
    public byte Velocity2;
    public byte Velocity3;
    public byte Velocity4;
    public byte Velocity5;
    public byte Velocity6;
    public byte Velocity7;
    public byte Velocity8;
    public byte Velocity9;
    public byte Velocity10;
    /// <summary>
    /// Check is at offset 33, which makes this struct 34 bytes long.
    /// </summary>
    public byte Check;
}
// ===========================================================
//
// Name   : SoftServoB24CH
// Type   : defined struct
// --------------------------------
// ===========================================================

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParameterType_SoftServoB24CH
{
    public byte BaudRateMode;
    public byte ProtocolVer;
    public byte DeviceClass;
    public byte DeviceSubClass;
    public byte HardwareVer;
    public byte SoftwareVer;
    public byte Command;
    public byte ID;
    public byte PWMCycle;
    public byte PWMMinL;
    public byte PWMMinH;
    public byte PWMMaxL;
    public byte PWMMaxH;
    /// <summary>
    /// Channel1 at offset 13 equals OFFSET_POS, and the 24 channels fill offsets 13 through 36.
    /// </summary>
    public byte Channel1;
    public byte Channel2;
    public byte Channel3;
    public byte Channel4;
    public byte Channel5;
    public byte Channel6;
    public byte Channel7;
    public byte Channel8;
    public byte Channel9;
    public byte Channel10;
    public byte Channel11;
    public byte Channel12;
    public byte Channel13;
    public byte Channel14;
    public byte Channel15;
    public byte Channel16;
    public byte Channel17;
    public byte Channel18;
    public byte Channel19;
    public byte Channel20;
    public byte Channel21;
    public byte Channel22;
    public byte Channel23;
    public byte Channel24;
    /// <summary>
    /// Velocity1 at offset 37 equals OFFSET_SUB, and the 24 velocities fill offsets 37 through 60.
    /// </summary>
    public byte Velocity1;
    public byte Velocity2;
    public byte Velocity3;
    public byte Velocity4;
    public byte Velocity5;
    public byte Velocity6;
    public byte Velocity7;
    public byte Velocity8;
    public byte Velocity9;
    public byte Velocity10;
    public byte Velocity11;
    public byte Velocity12;
    public byte Velocity13;
    public byte Velocity14;
    public byte Velocity15;
    public byte Velocity16;
    public byte Velocity17;
    public byte Velocity18;
    public byte Velocity19;
    public byte Velocity20;
    public byte Velocity21;
    public byte Velocity22;
    public byte Velocity23;
    public byte Velocity24;
    /// <summary>
    /// Check at offset 61 closes a 62-byte layout: 13 shared bytes, 24 channels, 24 velocities and
    /// this one.
    /// </summary>
    public byte Check;
}
