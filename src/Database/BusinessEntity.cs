/*
 * Defines the integer ID contract shared by database entities and the enums that classify results.
 * The enums also name sound, vibration and color feedback, screen elements and their actions,
 * transaction kinds and element data types. No member has an explicit value, so each takes its
 * number from declaration order, starting at zero.
 */
using System;
using SQLite;

namespace ScanMELVINEX.Database
{
    public interface IBusinessEntity
    {
        int ID { get; set; }
    }

    /// <summary>
    /// Alarm is 0 and Ignore is 5, so inserting or reordering members shifts the values that
    /// follow.
    /// </summary>
    public enum ResultTypes
    {
        //Kriterien
        Alarm,
        ErrorM,
        Warning,
        Information,
        Success,
        Ignore
    }

    public enum MessageParam
    {
        OK,
        NOK,
        NOK2
    }

    public enum SoundParam
    {
        Shot_Hi,
        Shot_Low,
        Long_Hi,
        Long_Low,
        None
    }

    public enum VibrationParam
    {
        Shot,
        LongV,
        None
    }

    public enum ColorParam
    {
        Green,
        Yellow,
        Blue,
        Red,
        None
    }

    public enum ElementType
    {
        Label,
        TextBox,
        Button
    }

    public enum ElementActionType
    {
        Cancel,
        Clean,
        Send,
        Scan

    }

    public enum TransactionType 
    {
        Inventory,
        GoodsReceipt,
        GoodsDelivery

    }

    public enum ElementDataType 
    {
        String,
        Integer,
        Bool,
        Regex,
        Gs1
    }

}
