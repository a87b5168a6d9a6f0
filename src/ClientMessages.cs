/*
 * Fixed-layout message structs, each field in a fixed order. Requests open with a
 * ClientMessageHeader; responses open with a ClientMessageStatus, except ClientTickData and
 * ClientRowStatistic, which carry neither. With sequential layout and Pack = 1, marshalling (as
 * Converter does) lays the fields back to back with no padding. The byte layout therefore follows
 * only field order and field sizes, so reordering or retyping a field changes the wire format.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The header in front of every message on the wire. message_length_ counts the whole message,
/// these 4 bytes included.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientMessageHeader
{
    /// <summary>
    /// Being a UInt16, it caps any message at 65535 bytes.
    /// </summary>
    public UInt16 message_length_;
    /// <summary>
    /// An enum is marshalled at its underlying integer size, so this field's width comes from
    /// ClientMessageType's declaration.
    /// </summary>
    public ClientMessageType message_type_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientSubscribeSymbolRequest
{
    /// <summary>
    /// Every request puts the header first, so its bytes are the first bytes of the message.
    /// </summary>
    public ClientMessageHeader header_;
    public UInt32 symbol_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientDeleteRowRequest
{
    public ClientMessageHeader header_;
    /// <summary>
    /// The row ID, side and both codes together name the row to delete.
    /// </summary>
    public UInt32 row_id_;
    public Side side_;
    public UInt32 u_code_;
    public UInt32 d_code_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientModifyRowRequest
{
    public ClientMessageHeader header_;
    public UInt32 row_id_;
    public Side side_;
    public UInt32 u_code_;
    public UInt32 d_code_;
    /// <summary>
    /// modified_field_ says which row field new_value_ replaces; new_value_ is unsigned, so it
    /// cannot carry a negative value.
    /// </summary>
    public RowField modified_field_;
    public UInt32 new_value_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientLogoutRequest
{
    /// <summary>
    /// Header-only message: its marshalled size is just the header.
    /// </summary>
    public ClientMessageHeader header_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientRetrieveHistoryRequest
{
    public ClientMessageHeader header_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeCreditRequest
{
    public ClientMessageHeader header_;
    /// <summary>
    /// ByValTStr with the struct's default ANSI charset makes a 16-byte inline buffer; a longer
    /// string is cut short, and one byte goes to the terminator, so at most 15 characters arrive.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    public Int64 new_value_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeMaxOrderAmountRequest
{
    public ClientMessageHeader header_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    public Int64 new_value_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeDailyLossLimitRequest
{
    public ClientMessageHeader header_;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string login_id_;
    public Int64 new_value_;
}

/// <summary>
/// Responses start directly with their status field, like ClientLogonResponse. Money fields are
/// scaled by 1000.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientTickData
{
    /// <summary>
    /// No header or status here; with Pack = 1 the struct is 4 + 8 + 8 + 4 + 4 + 4 = 32 bytes.
    /// </summary>
    public UInt32 symbol_;
    public double bid_price_;
    public double ask_price_;
    public UInt32 bid_size_;
    public UInt32 ask_size_;
    public UInt32 lot_size_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeCreditResponse
{
    public ClientMessageStatus status_;
    /// <summary>
    /// With Pack = 1 the Int64 follows the status directly, with no alignment gap.
    /// </summary>
    public Int64 new_credit_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeMaxOrderAmountResponse
{
    public ClientMessageStatus status_;
    public Int64 new_max_order_amount_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientChangeDailyLossLimitResponse
{
    public ClientMessageStatus status_;
    public Int64 new_daily_loss_limit_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientShutdownBssResponse
{
    /// <summary>
    /// Status-only response, the same shape as GeneralMessage.
    /// </summary>
    public ClientMessageStatus status_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientAddRowResponse
{
    public ClientMessageStatus status_;
    /// <summary>
    /// Echoes the row ID that the request concerned or created.
    /// </summary>
    public UInt32 row_id_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientDeleteRowResponse
{
    public ClientMessageStatus status_;
    public UInt32 row_id_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientPlaceOrderResponse
{
    public ClientMessageStatus status_;
    public UInt32 row_id_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientAmendOrderResponse
{
    public ClientMessageStatus status_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientCancelOrderRepsonse
{
    public ClientMessageStatus status_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ClientRowStatistic
{
    public UInt32 row_id_;
}
[Serializable]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct GeneralMessage
{
    /// <summary>
    /// Since every response starts with its status, reading any response's bytes as this struct
    /// yields its status alone.
    /// </summary>
    public ClientMessageStatus status_;
}
