namespace Common.Localizer.Helpers
{
    public static class TranslatorExtension
    {
        /// <summary>
        /// Returns the text in the UI's language; the dialog ships in English only, so the text is
        /// returned as given.
        /// </summary>
        public static string Translate(string text)
        {
            return text;
        }
    }
}
