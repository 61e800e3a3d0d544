/*
 * Carries a validation outcome that starts as success with an empty message. SetErrror switches it
 * to failure and returns the same instance, so a check can fail and return in one expression.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class ValidateResult
    {
        public ValidateResult()
        {
            IsSuccess = true;
            Message = string.Empty;
        }

        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public ValidateResult SetErrror(string message)
        {
            IsSuccess = false;
            Message = message;
            return this;
        }
    }
}
