/*
 * Delegate type for StringResourceManager.LanguageEvent, raised after SetLanguage changes culture.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Localization
{
    public delegate void LanguageEventHandler(EventArgs e);
}
