// Stands in for the product's WBizLogics.CEnum: result codes of the business-logic calls. The two
// spellings of success and of failure are aliases.
namespace WBizLogics
{
    public class CEnum
    {
        public enum ReturnCodes { UNKNOWN = 0, Success = 1, PROCESS_SUCCESSFULL = Success, Failed = -1, PROCESS_FAILED = Failed, Assisgned = 2 }
    }
}
