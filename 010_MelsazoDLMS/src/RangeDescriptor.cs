

/*
 * Two range selectors over captured data: one bounded by dates, the other by typed data values,
 * each with chosen columns.
 */
namespace Melsazo.DLMS
{
    internal struct RangeDescriptor
    {
        internal CaptureObject RestrictingObject;
        internal CustomDateTime FromDate;
        internal CustomDateTime ToDate;
        internal CaptureObject[] SelectedObjects;
    }

    /// <summary>
    /// Same shape as RangeDescriptor, but the bounds are generic data items instead of
    /// CustomDateTime values.
    /// </summary>
    internal struct RangeDescriptorEx
    {
        public CaptureObject RestrictingObject;
        public CommandDlmsDataItem FromValue;
        public CommandDlmsDataItem ToValue;
        public CaptureObject[] SelectedObjects;
    }
}
