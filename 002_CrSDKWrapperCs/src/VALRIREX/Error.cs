// Must preserved namespace name for Wrapper DLL
namespace VALRIREX
{
	/* Error class
	 *
	 * Success / failure of a CrErrorCode: only CrError_None is success.
	 */
	public static class Error
	{
		/** @brief true when error is CrError_None. */
		public static bool IsSucceed(CrErrorCode error)
		{
			return CrErrorCode.CrError_None == error;
		}

		/** @brief true when error is not CrError_None. */
		public static bool IsFailed(CrErrorCode error)
		{
			// Defined as the negation of IsSucceed so the two can never disagree for any code.
			return !IsSucceed(error);
		}
	}
}
