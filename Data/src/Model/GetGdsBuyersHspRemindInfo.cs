/*
 * Carries an HspName and a DepName with two short counts, Count0 and Count1. The class has no
 * logic, and its values start at null and 0.
 */
namespace Data.Model
{
    public class GetGdsBuyersHspRemindInfo
    {
        public GetGdsBuyersHspRemindInfo()
        {
        }

        public string HspName
        {
            get;
            set;
        }

        public string DepName
        {
            get;
            set;
        }

        public short Count0
        {
            get;
            set;
        }

        public short Count1
        {
            get;
            set;
        }
    }
}
