// Stands in for the product's WSecurity.AppConstants: MOM_MASTER.STATUS values.
namespace WSecurity
{
    public class AppConstants
    {
        public enum MOMStatus { Created = 0, Approved = 1, Released = 2, Closed = 3 }
    }
}
