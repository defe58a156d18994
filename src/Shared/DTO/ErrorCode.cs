// Stands in for the product's Shared.DTO.ErrorCode: the int result codes (1 success, -1 failure).
namespace Shared.DTO
{
    public class ErrorCode
    {
        public const int SUCCESS = 1;
        public const int FAILURE = -1;
    }
}
