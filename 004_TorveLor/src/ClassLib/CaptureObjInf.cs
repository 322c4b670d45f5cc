namespace TorveLor.ClassLib
{
    /// <summary>A load profile's capture object with the name the lists show for it.</summary>
    public class CaptureObjInf
    {
        public string Name;
        public Melsazo.DLMS.CaptureObject capObj;

        public override string ToString()
        {
            return Name;
        }
    }
}
