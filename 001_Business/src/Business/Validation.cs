/*
 * Provides simple text checks for form input; each returns true when the text passes.
 */
using System;
using System.Web;

namespace Business
{
    public class Validation
    {
        /// <summary>
        /// Returns true when the text is non-null and non-empty.
        /// </summary>
        public bool CheckEmpty(string textvalue)
        {
            if (string.IsNullOrEmpty(textvalue))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Empty text returns true and null throws here, in CheckAlpha and in CheckNum.
        /// </summary>
        public bool CheckAlphaNum(string textValue)
        {

            for (int i = 0; i < textValue.Length; i++)
            {
                if (!(char.IsLetter(textValue[i]) || char.IsNumber(textValue[i])))
                    return false;

            }
            return true;
        }

        public bool CheckAlpha(string textValue)
        {
            for (int i = 0; i < textValue.Length; i++)
            {
                if (!(char.IsLetter(textValue[i])))
                    return false;

            }
            return true;
        }

        /// <summary>
        /// char.IsNumber also accepts Unicode numerals outside 0-9, such as superscript digits.
        /// </summary>
        public bool CheckNum(string textValue)
        {
            for (int i = 0; i < textValue.Length; i++)
            {
                if (!(char.IsNumber(textValue[i])))
                    return false;

            }
            return true;
        }

        /// <summary>
        /// DateTime.Parse uses the current culture, so the same text can pass under one culture and
        /// fail under another.
        /// </summary>
        public bool CheckDate(string dateValue)
        {
            try
            {
                DateTime dt = DateTime.Parse(dateValue);
            }
            catch
            {
                return false;
            }
            return true;

        }
    }
}
