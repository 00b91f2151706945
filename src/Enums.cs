/*
 * Named byte and bit values for commands, configuration, modes, response characters and user
 * state; the enums hold only constants, so callers combine or compare them directly.
 */
using System;

[Flags]
internal enum ChecksumCalculationBytes
{
    CRC_Initialization = 0x03
}

[Flags]
internal enum ClearByte
{
    InitializeByte = 0x0
}

public enum CommandType
{
    Lock_Combo_Command = 0x00,
    Lock_Configuration_Command = 0x01,
    Request_Report_Command = 0x02
}

[Flags]
internal enum ConfigurationBits
{
    /// <summary>
    /// Each member is one bit, so masks combine by OR, for example 0x02 | 0x80 = 0x82.
    /// </summary>
    ControlCodeCapability = 0x02,
    PreSetupModeEnded = 0x04,
    DisableInputDenyAccess = 0x10, // deny all access
    EKeyIsBeingUsed = 0x80
}

[Flags]
internal enum LockResponseBytes
{
    CarriageReturn = 0x0D,
    LineFeed = 0x0A,
    QuestionMark = 0x3F,
    SerialNumberCharacterS = 0x53,
    SerialNumberCharacterN = 0x4E,
    Space = 0x20,
    FirstCharacterOfFamilyCode = 0x33,
    SecondCharacterOfFamilyCode = 0x30
}

[Flags]
internal enum ModeBits
{
    TimeDelayOverride = 0x01,
    DualMode = 0x02,
    SilentAlarm = 0x04,
}

[Flags]
internal enum UserEnabledOrNot
{
    /// <summary>
    /// 143 is 0x8F and 207 is 0xCF, so the two differ only in bit 0x40.
    /// </summary>
    UserNotEnabled = 143,
    UserEnabled = 207
}
