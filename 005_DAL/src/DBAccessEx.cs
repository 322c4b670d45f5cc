namespace DAL
{
    /// <summary>
    /// The database access of the DCU test forms, which keep their statistics in tb_Staf and
    /// tb_Record of the program's database; they call DBAccess's members on it.
    /// </summary>
    public class DBAccessEx : DBAccess
    {
    }
}
