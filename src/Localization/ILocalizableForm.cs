/*
 * Declares a two-method interface that forms implement to change their displayed language on
 * request.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Media;

namespace Localization
{
    interface ILocalizableForm
    {
        void ChangeFormLanguage(ReBot.Enums.Localizations localization);
        void MakeAdditionalTranslations();
    }
}
