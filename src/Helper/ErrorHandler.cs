/*
 * Provides HandleError, a parameterless internal method whose body is empty.
 */
namespace CalibrationControlLib.Helper
{
    class ErrorHandler
    {
        internal void HandleError()
        {

        }
    }
}
