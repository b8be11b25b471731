using CyraNia.F.Services.Utility;

namespace CyraNia.F.Services.Shared
{
    /// <summary>
    /// Secret question service interface.
    /// </summary>
    public interface ISecretQuestionService
    {
        /// <summary>
        /// Gets the secret question list.
        /// </summary>
        /// <returns>SecretQuestionServiceResponse with a list of secret questions.</returns>
        SecretQuestionServiceResponse GetSecretQuestions();
    }
}
