namespace Localization
{
    /// <summary>
    /// An interface for extending a class with the ability to translate component names based on the selected localization
    /// </summary>
    internal interface ILocalizable
    {
        /// <summary>
        /// Change the form's language
        /// </summary>
        /// <param name="selectedLanguage">The given language</param>
        void ChangeFormLanguage(ReBot.Enums.Localizations selectedLanguage);

        /// <summary>
        /// Create additional culture-dependent string translations
        /// </summary>
        void MakeAdditionalTranslations();
    }
}
