/*
 * Holds the HART field length limits and the character rule used by the parameter editor: a
 * character is allowed only in 0x20–0x7E, printable ASCII. IsValidString reports whether text
 * already fits, while Sanitize repairs it by filtering first and then truncating.
 */
namespace EMBU
{
    public static class HartHelper
    {
        // Максимальные длины из стандарта HCF_SPEC-507
        public const int MaxShortTag = 8;      // packed ASCII
        public const int MaxLongTag = 32;      // ASCII, 32 байта
        public const int MaxDescriptor = 16;   // ASCII, 16 байт
        public const int MaxMessage = 32;      // ASCII, 32 байта

        /// <summary>
        /// Проверяет, допустим ли символ по стандарту HART ASCII (0x20-0x7E)
        /// </summary>
        public static bool IsValidChar(char c)
        {
            return c >= 0x20 && c <= 0x7E;
        }

        /// <summary>
        /// Проверяет корректность строки по HART стандарту
        /// </summary>
        public static bool IsValidString(string text, int maxLength)
        {
            // Null or empty text is valid for any maxLength, so cleared fields pass validation.
            if (string.IsNullOrEmpty(text))
                return true; // пустая строка допустима

            // Length is tested before characters, so an overlong string fails even if every
            // character is allowed.
            if (text.Length > maxLength)
                return false;

            foreach (char c in text)
            {
                if (!IsValidChar(c))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Удаляет недопустимые символы из строки
        /// </summary>
        public static string FilterString(string text)
        {
            // Null input comes back as null, and Truncate does the same, so Sanitize passes null
            // through unchanged.
            if (string.IsNullOrEmpty(text))
                return text;

            string result = "";
            foreach (char c in text)
            {
                if (IsValidChar(c))
                    result += c;
            }
            return result;
        }

        /// <summary>
        /// Обрезает строку до максимальной длины
        /// </summary>
        public static string Truncate(string text, int maxLength)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            if (text.Length <= maxLength)
                return text;

            return text.Substring(0, maxLength);
        }

        /// <summary>
        /// Полная санитизация строки: фильтрация + обрезка
        /// </summary>
        public static string Sanitize(string text, int maxLength)
        {
            // Filtering runs first so that dropped characters don't use up the limit.
            // "A\tBCDEFGHI" with maxLength 8 filters to "ABCDEFGHI" and truncates to "ABCDEFGH";
            // truncating first would leave only "ABCDEFG".
            return Truncate(FilterString(text), maxLength);
        }
    }
}
