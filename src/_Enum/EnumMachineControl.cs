/*
 * Declares a nested enum that chooses between DIO and sensor use for a button.
 */
namespace _Library_
{
    public class ENUM_CLASS
    {
        public enum enDioButtonUse
        {
            USE_DIO,
            USE_SENSOR,
        }
    }
}
