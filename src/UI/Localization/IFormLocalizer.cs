//Interface for Forms which provides Multilanguage
namespace UI.Localization {
    interface IFormLocalizer {
        void ChangeFormLanguage(ReBot.Enums.Localizations lang);
        /// <summary>
        /// The interface does not fix whether this runs before or after ChangeFormLanguage.
        /// </summary>
        void MakeAdditionalTranslations();
    }
}
