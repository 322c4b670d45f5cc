namespace SmartSet.Forms.Configure.Cetus
{
    /// <summary>
    /// The COSEM class ids whose attributes CetusReadAll reads (t_main_object.class_id goes to the get
    /// request as it is). No file names the values: these are the standard's ids of the classes whose
    /// attributes hold the simple types the attribute table lists (data, register, extended register,
    /// profile generic); clock (8) the reader names itself.
    /// </summary>
    public enum en_class_id
    {
        Array = 1,
        Array_3K1 = 3,
        Array_3K3 = 4,
        Array_7K1 = 7
    }
}
